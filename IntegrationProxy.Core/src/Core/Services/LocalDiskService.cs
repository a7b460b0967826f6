/*
 * Reads and writes files under a fixed root folder: the constructor creates that folder, and every
 * relative path is joined onto it by GetFinalPath. Objects are stored as indented JSON through
 * Newtonsoft.Json and read back into the requested type. JSON reads, writes and deletes all take
 * the same lock, so on one instance they never interleave. Log files are read without that lock,
 * and old log files are pruned by age.
 */
using System.Text;
using IntegrationProxy.Core;
using Newtonsoft.Json;
using Serilog;

namespace IntegrationProxy.Core.Services;

public class LocalDiskService
{
    private readonly object lockDisk = new();

    public LocalDiskService()
    {
        Directory.CreateDirectory(ProxyConstants.ROOT_FOLDER);
    }

    /// <summary>
    /// Path.Join does not treat a leading separator as rooting the second part, unlike
    /// Path.Combine, so "/logs" still lands inside the root folder.
    /// </summary>
    private string GetFinalPath(string path)
    {
        return Path.Join(ProxyConstants.ROOT_FOLDER, path);
    }

    public T ReadFromDisk<T>(string pathFromEldatecRoot) where T : class
    {
        var content = this.ReadStringFromDisk(pathFromEldatecRoot);
        // A missing file gives null instead of an exception, which lets callers fall back to a
        // default object.
        return content == null ? null : JsonConvert.DeserializeObject<T>(content);
    }

    private string ReadStringFromDisk(string pathFromEldatecRoot)
    {
        var finalPath = this.GetFinalPath(pathFromEldatecRoot);

        lock (this.lockDisk)
        {
            if (!File.Exists(finalPath))
            {
                return null;
            }

            return File.ReadAllText(finalPath);
        }
    }

    public string ReadSerilogFile(string pathFromEldatecRoot)
    {
        var finalPath = this.GetFinalPath(pathFromEldatecRoot);

        if (!File.Exists(finalPath))
        {
            return string.Empty;
        }

        // FileShare.ReadWrite lets the file be opened while another handle, such as the active
        // logger, still has it open for writing.
        using (var fileStream = new FileStream(finalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            // The buffer is sized to the file length at the moment it is opened, so bytes appended
            // afterwards are not read.
            var bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, (int)fileStream.Length);
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }
    }

    public void WriteToDisk<T>(string pathFromEldatecRoot, T data)
    {
        lock (this.lockDisk)
        {
            var content = JsonConvert.SerializeObject(data, Formatting.Indented);
            File.WriteAllText(this.GetFinalPath(pathFromEldatecRoot), content);
        }
    }

    public void DeleteFile(string filename)
    {
        lock (this.lockDisk)
        {
            var finalPath = this.GetFinalPath(filename);
            if (File.Exists(finalPath))
            {
                File.Delete(finalPath);
            }
        }
    }

    public void DeleteFilesModifiedAfter90Days()
    {
        var logFolder = GetFinalPath("/logs");
        if (!Directory.Exists(logFolder))
        {
            Log.Logger.Information("Directory does not exist: " + logFolder + ".");
            return;
        }

        try
        {
            var files = Directory.GetFiles(logFolder);
            // Files are visited oldest first, by last write time.
            var sortedFiles = files.OrderBy(f => new FileInfo(f).LastWriteTime);

            foreach (var fileName in sortedFiles)
            {
                var fileInfo = new FileInfo(fileName);
                // Age is measured from the local clock; a file is deleted only when more than 90
                // full days have passed since it was last written.
                if (DateTime.Now - fileInfo.LastWriteTime > TimeSpan.FromDays(90))
                {
                    Log.Logger.Information("Deleting file: " + fileInfo.Name);
                    fileInfo.Delete();
                }
            }
        }
        catch (Exception ex)
        {
            Log.Logger.Error("An error occurred while deleting old files: " + ex.Message);
        }
    }
}
