/*
 * Contract for blob access by location, letting callers depend on these operations rather than the
 * concrete client. The filename overloads constrain T to a class so they can return null when no
 * blob matches, while the BlobItem overloads read the given blob directly.
 */
using Azure.Storage.Blobs.Models;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Pos.Sdk
{
    public interface IAzureBlobClient
    {
        /// <summary>
        /// Calls `GetBlobs(prefix: blobFolder)` and caches the result, then returns the cached block.
        /// </summary>
        /// <returns>Returns BlobItems enumerable</returns>
        List<BlobItem> EnumerateBlobItems();

        string GetBlobMenuPath(string filename);
        string GetBlobPath(string path, string filename);
        Task SaveStreamToBlob(string blobPath, MemoryStream data);
        Task SaveToBlob(string blobPath, object data);
        Task<T> DeserializeJsonBlobItem<T>(BlobItem blobItem);

        Task<T> DeserializeJsonBlobItem<T>(string filename)
                where T : class;

        /// <summary>
        /// The returned stream is already positioned at the start, and the caller disposes it.
        /// </summary>
        Task<MemoryStream> ReadBlobItemStream(BlobItem blobItem);

        Task<string> ReadBlobItem(BlobItem blobItem);

        Task<byte[]> DownloadAsync(BlobItem blobItem);

        Task<T> DeserializeXmlBlobItem<T>(BlobItem blobItem);

        Task<T> DeserializeXmlBlobItem<T>(string filename)
                where T : class;
    }
}
