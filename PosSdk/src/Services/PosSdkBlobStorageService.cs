/*
 * Reads and writes files in Azure Blob Storage across two containers of one storage account: an
 * agent container, which supports listing, download, XML or JSON deserialization and upload, and a
 * POS container, which supports only listing and download. Blobs are found by an
 * "{id}/{folderName}" prefix, and uploads are named "{id}/{folderName}/{fileName}", so files
 * written by UploadAgentBlobAsync are found by the agent read methods under the same id and
 * folder. Callers list BlobItem values first and then pass them to the download or read methods.
 */
using System.Xml.Serialization;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Newtonsoft.Json;

namespace Pos.Sdk.Services;

public class PosSdkBlobStorageService : IPosSdkBlobStorageService
{
    private readonly BlobContainerClient _posContainerClient;
    private readonly BlobContainerClient _agentContainerClient;

    /// <summary>
    /// Builds its own BlobServiceClient from the connection string; the other constructor reuses a
    /// client given by the caller.
    /// </summary>
    public PosSdkBlobStorageService(string snapshotStorageAccountConnectionString, string agentContainerName, string posContainerName)
    {
        var blobServiceClient = new BlobServiceClient(snapshotStorageAccountConnectionString);
        _posContainerClient = blobServiceClient.GetBlobContainerClient(posContainerName);
        _agentContainerClient = blobServiceClient.GetBlobContainerClient(agentContainerName);
    }
    
    public PosSdkBlobStorageService(BlobServiceClient blobServiceClient, string agentContainerName, string posContainerName)
    {
        _posContainerClient = blobServiceClient.GetBlobContainerClient(posContainerName);
        _agentContainerClient = blobServiceClient.GetBlobContainerClient(agentContainerName);
    }

    public async Task<T?> DeserializeAgentXmlAsync<T>(string id, string folderName, string filename) where T : class?
    { 
        // The prefix has no trailing slash, so folder "menu" also matches blobs under "menus"; the
        // first listed blob whose name ends with filename is taken, so "a.xml" would also match
        // "data.xml". No match returns null.
        var prefix = $"{id}/{folderName}";
        var existingFileBlobItem = _agentContainerClient.GetBlobs(new GetBlobsOptions { Prefix = prefix }).ToList()
            .FirstOrDefault(b => b.Name.EndsWith(filename));
        if (existingFileBlobItem is null)
        {
            return null;
        }
        return await DeserializeAgentXmlFromBlobAsync<T>(existingFileBlobItem);
    }

    private async Task<T> DeserializeAgentXmlFromBlobAsync<T>(BlobItem blobItem) where T : class?
    {
        var blobClient = _agentContainerClient.GetBlobClient(blobItem.Name);
        using var blobStream = new MemoryStream();
        await blobClient.DownloadToAsync(blobStream);
        // DownloadToAsync leaves the stream at its end, so it is rewound before the XmlSerializer
        // reads it.
        blobStream.Seek(0, SeekOrigin.Begin);
        using var reader = new StreamReader(blobStream);
        var serializer = new XmlSerializer(typeof(T));
        return (T)serializer.Deserialize(reader);
    }
    
    public async Task<T?> DeserializeAgentJsonAsync<T>(string id, string folderName, string filename) where T : class?
    { 
        var prefix = $"{id}/{folderName}";
        var existingFileBlobItem = _agentContainerClient.GetBlobs(new GetBlobsOptions { Prefix = prefix }).ToList()
            .FirstOrDefault(b => b.Name.EndsWith(filename));
        if (existingFileBlobItem is null)
        {
            return null;
        }
        return await DeserializeAgentJsonFromBlobAsync<T>(existingFileBlobItem);
    }
    
    private async Task<T?> DeserializeAgentJsonFromBlobAsync<T>(BlobItem blobItem)
    {
        var content = await ReadAgentBlobItemAsync(blobItem);
        // Json.NET returns null for content that is the JSON literal null, so the result can be
        // null even when the blob exists.
        return JsonConvert.DeserializeObject<T>(content);
    }
    public async Task<string> ReadAgentBlobItemAsync(BlobItem blobItem)
    {
        using var blobStream = await ReadAgentBlobItemStreamAsync(blobItem);
        using var sr = new StreamReader(blobStream);
        var text = sr.ReadToEnd();
        return text;
    }
    /// <summary>
    /// Returns an undisposed MemoryStream rewound to position 0; the caller owns it and must
    /// dispose it.
    /// </summary>
    public async Task<MemoryStream> ReadAgentBlobItemStreamAsync(BlobItem blobItem)
    {
        var blobClient = _agentContainerClient.GetBlobClient(blobItem.Name);
        var blobStream = new MemoryStream();
        await blobClient.DownloadToAsync(blobStream);
        blobStream.Position = 0;
        return blobStream;
    }
    
    public async Task<List<BlobItem>> GetAgentBlobItemsAsync(string id, string folderName)
    {
        var prefix = $"{id}/{folderName}";
        var blobItems = new List<BlobItem>();
        // Pages through the whole listing asynchronously and returns every blob under the prefix,
        // including those in sibling folders whose names start with the folder name.
        await foreach (var blobItem in _agentContainerClient.GetBlobsAsync(new GetBlobsOptions { Prefix = prefix }))
        {
            blobItems.Add(blobItem);
        }
        return blobItems;
    }

    public async Task<byte[]> DownloadAgentBlobAsync(BlobItem blobItem)
    {
        var blobClient = _agentContainerClient.GetBlobClient(blobItem.Name);
        using var blobStream = new MemoryStream();
        await blobClient.DownloadToAsync(blobStream);
        blobStream.Seek(0, SeekOrigin.Begin);
        return blobStream.ToArray();
    }
    
    /// <summary>
    /// Performs the same listing as GetAgentBlobItemsAsync, but against the POS container.
    /// </summary>
    public async Task<List<BlobItem>> GetBlobItemsAsync(string id, string folderName)
    {
        var prefix = $"{id}/{folderName}";
        var blobItems = new List<BlobItem>();
        await foreach (var blobItem in _posContainerClient.GetBlobsAsync(new GetBlobsOptions { Prefix = prefix }))
        {
            blobItems.Add(blobItem);
        }
        return blobItems;
    }

    public async Task<byte[]> DownloadBlobAsync(BlobItem blobItem)
    {
        var blobClient = _posContainerClient.GetBlobClient(blobItem.Name);
        using var blobStream = new MemoryStream();
        await blobClient.DownloadToAsync(blobStream);
        blobStream.Seek(0, SeekOrigin.Begin);
        return blobStream.ToArray();
    }

    public async Task UploadAgentBlobAsync(string id, string folderName, string fileName, byte[] content)
    {
        var blobName = $"{id}/{folderName}/{fileName}";
        var blobClient = _agentContainerClient.GetBlobClient(blobName);
        using var ms = new MemoryStream(content);
        // With overwrite set to true, an existing blob of the same name is replaced instead of
        // causing a failure.
        await blobClient.UploadAsync(ms, overwrite: true);
    }
}
