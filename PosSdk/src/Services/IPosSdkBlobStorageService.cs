/*
 * Declares asynchronous blob storage access where content is located by an id and folder name. The
 * Agent-prefixed listing and download members have plainly named counterparts.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Azure.Storage.Blobs.Models;

namespace Pos.Sdk.Services
{
    public interface IPosSdkBlobStorageService
    {
        /// <summary>
        /// These two methods read one file into T from XML or JSON, and T must be a reference type.
        /// </summary>
        Task<T> DeserializeAgentXmlAsync<T>(string id, string folderName, string fileName) where T : class;
        Task<T> DeserializeAgentJsonAsync<T>(string id, string folderName, string fileName) where T : class;
        /// <summary>
        /// The returned Azure BlobItem entries are what the download and read members take as
        /// input.
        /// </summary>
        Task<List<BlobItem>> GetAgentBlobItemsAsync(string id, string folderName);
        Task<byte[]> DownloadAgentBlobAsync(BlobItem blobItem);
        Task<string> ReadAgentBlobItemAsync(BlobItem blobItem);
        Task<MemoryStream> ReadAgentBlobItemStreamAsync(BlobItem blobItem);
        Task<List<BlobItem>> GetBlobItemsAsync(string id, string folderName);
        Task<byte[]> DownloadBlobAsync(BlobItem blobItem);
        Task UploadAgentBlobAsync(string id, string folderName, string fileName, byte[] content);
    }
}
