/*
 * Wraps one Azure Blob Storage container, scoped to a folder prefix made from the location id, for
 * listing, reading, deserializing and uploading blobs. The container comes either from a SAS
 * container URL or from an existing BlobContainerClient. The folder is "{locationId}/menu" unless
 * a folder name is passed. The first lookup lists every blob under that prefix and caches the
 * result for the life of the instance. The filename-based deserializers search only that cached
 * list, while reads and writes that take a BlobItem or path go straight to the container.
 */
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Pos.Sdk
{
    public class AzureBlobClient : IAzureBlobClient
    {
        /// <summary>
        /// Every read and write goes through this container client, whichever constructor built it.
        /// </summary>
        private readonly BlobContainerClient container;

        /// <summary>
        /// Prefix used for the listing, for example "42/menu" for location "42" when no folder name
        /// is given.
        /// </summary>
        private readonly string blobFolder;
        private readonly string locationId;

        /// <summary>
        /// Stays null until BlobItems is first read, then holds that listing and is never cleared,
        /// so blobs added later are not seen by filename lookups.
        /// </summary>
        private List<BlobItem> blobItems;

        public AzureBlobClient(string locationId, string blobSasToken)
        {
            // The token argument must be a full container URL carrying the SAS query, because it
            // is parsed as a Uri and used as the container address.
            this.container = new BlobContainerClient(new Uri(blobSasToken));
            this.blobFolder = BlobFolder(locationId);
            this.locationId = locationId;
        }

        public AzureBlobClient(string locationId, string blobSasToken, string folderName)
        {
            this.container = new BlobContainerClient(new Uri(blobSasToken));
            this.blobFolder = BlobFolder(locationId, folderName);
            this.locationId = locationId;
        }

        public AzureBlobClient(string locationId, BlobContainerClient container)
        {
            this.container = container;
            this.blobFolder = BlobFolder(locationId);
            this.locationId = locationId;
        }

        public AzureBlobClient(string locationId, BlobContainerClient container, string folderName)
        {
            this.container = container;
            this.blobFolder = BlobFolder(locationId, folderName);
            this.locationId = locationId;
        }

        /// <summary>
        /// Lists all pages synchronously on first use. Because the prefix is a plain string match,
        /// "42/menu" also returns blobs under a sibling such as "42/menuArchive/".
        /// </summary>
        private List<BlobItem> BlobItems => blobItems ?? (blobItems = container.GetBlobs(new GetBlobsOptions { Prefix = this.blobFolder }).ToList());

        /// <summary>
        /// Returns the cached list itself rather than a copy, so changes a caller makes to it
        /// affect later filename lookups.
        /// </summary>
        public List<BlobItem> EnumerateBlobItems()
        {
            return BlobItems;
        }

        /// <summary>
        /// Always uses the "menu" folder, even when a different folder name was passed to the
        /// constructor; for example "42" and "items.json" give "42/menu/items.json".
        /// </summary>
        public string GetBlobMenuPath(string filename)
        {
            return locationId + "/menu/" + filename;
        }
        /// <summary>
        /// For example, locationId "42", path "orders" and file "a.json" give "42/orders/a.json".
        /// </summary>
        public string GetBlobPath(string path, string filename)
        {
            return $"{locationId}/{path}/{filename}";
        }

        public async Task SaveStreamToBlob(string blobPath, MemoryStream data)
        {
            var blob = container.GetBlobClient(blobPath);
            // overwrite: true replaces any existing blob at the path instead of failing.
            await blob.UploadAsync(data, overwrite: true);
        }

        public async Task SaveToBlob(string blobPath, object data)
        {
            // The blob holds whatever ToString returns, so an object without an override is stored
            // as its type name. A null data argument throws before any upload.
            string content = data.ToString() ?? string.Empty;

            var blob = container.GetBlobClient(blobPath);
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(content)))
            {
                await blob.UploadAsync(ms, overwrite: true);
            }
        }

        /// <summary>
        /// Deserializes a Json Blob item, and returns the object associated with the filename.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filename"></param>
        /// <returns></returns>
        public async Task<T> DeserializeJsonBlobItem<T>(string filename) where T : class
        {
            // EndsWith matching takes the first cached blob whose name ends with the text, so
            // "menu.json" also matches "oldmenu.json" if that is listed first.
            var blobItem = BlobItems.FirstOrDefault(b => b.Name.EndsWith(filename));
            if (blobItem == null)
            {
                // A blob that exists but was uploaded after the listing was cached still ends up
                // here as null.
                return null;
            }

            var blobResponse = await DeserializeJsonBlobItem<T>(blobItem);
            return blobResponse;
        }

        public async Task<MemoryStream> ReadBlobItemStream(BlobItem blobItem)
        {
            // The caller owns the returned stream and must dispose it.
            var blobStream = new MemoryStream();
            await container.GetBlobClient(blobItem.Name).DownloadToAsync(blobStream);
            blobStream.Position = 0; // Reset stream position to beginning after download
            return blobStream;
        }

        /// <summary>
        /// Reads a blob item and returns it as a string
        /// </summary>
        /// <param name="blobItem">Blob item to read</param>
        /// <returns>Blob item as string</returns>
        public async Task<string> ReadBlobItem(BlobItem blobItem)
        {
            // StreamReader decodes as UTF-8 by default, honouring a byte-order mark if one is
            // present.
            using (var blobStream = await ReadBlobItemStream(blobItem))
            using (var streamReader = new StreamReader(blobStream))
            {
                return streamReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Deserializes a Json Blob item.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="blobItem"></param>
        /// <returns></returns>
        public async Task<T> DeserializeJsonBlobItem<T>(BlobItem blobItem)
        {
            var jsonString = await ReadBlobItem(blobItem);
            // Newtonsoft.Json returns default(T) for empty or whitespace-only content and throws
            // JsonException on malformed JSON.
            var model = JsonConvert.DeserializeObject<T>(jsonString);
            return model;
        }

        public async Task<byte[]> DownloadAsync(BlobItem blobItem)
        {
            using (var blobStream = new MemoryStream())
            {
                await container.GetBlobClient(blobItem.Name).DownloadToAsync(blobStream);
                blobStream.Seek(0, SeekOrigin.Begin);
                return blobStream.ToArray();
            }
        }

        /// <summary>
        /// Deserializes an Xml Blob item, and returns the object associated with the filename.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filename"></param>
        /// <returns></returns>
        public async Task<T> DeserializeXmlBlobItem<T>(string filename) where T : class
        {
            var blobItem = BlobItems.FirstOrDefault(b => b.Name.EndsWith(filename));
            if (blobItem == null)
            {
                return null;
            }

            var blobResponse = await DeserializeXmlBlobItem<T>(blobItem);
            return blobResponse;
        }

        /// <summary>
        /// Deserializes an Xml Blob item.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="blobItem"></param>
        /// <returns></returns>
        public async Task<T> DeserializeXmlBlobItem<T>(BlobItem blobItem)
        {

            using (var blobStream = new MemoryStream())
            {
                // The whole blob is buffered in memory before parsing.
                await container.GetBlobClient(blobItem.Name).DownloadToAsync(blobStream);
                blobStream.Seek(0, SeekOrigin.Begin);

                using (var reader = new StreamReader(blobStream))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    // XmlSerializer throws InvalidOperationException when the XML does not match
                    // T.
                    return (T)serializer.Deserialize(reader);
                }
            }
        }

        private string BlobFolder(string locationId)
        {
            // Default folder used by the constructors without a folder name.
            return locationId + "/menu";
        }
        private string BlobFolder(string locationId, string folderName)
        {
            // For example, "42" and "orders" give "42/orders", with no trailing slash.
            return locationId + "/" + folderName;
        }
    }
}
