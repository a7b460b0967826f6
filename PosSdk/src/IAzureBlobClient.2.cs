/*
 * Declares blob access: deserializing a named JSON blob to a class, downloading a listed blob as
 * bytes, and saving a memory stream.
 */
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using System.IO;
using System.Threading.Tasks;

namespace Pos.Sdk
{
    public interface IAzureBlobClient
    {
        Task<T> DeserializeJsonBlobItem<T>(string filename) where T : class;
        Task<byte[]> DownloadAsync(BlobItem blobItem);
        Task SaveStreamToBlob(string blobPath, MemoryStream data);
    }
}
