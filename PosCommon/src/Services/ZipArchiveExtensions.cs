/*
 * Serializes objects as JSON entries into a zip archive, stamping each entry with one fixed
 * last-write time so entry metadata does not vary between builds. Callers choose stored or
 * optimally compressed entries. One overload first serializes to a JSON node, sorts its arrays by
 * the given rules through JsonCanonicalizer, then writes that node; an empty rule set falls back
 * to direct serialization.
 */
using System.Text.Json;
using System.IO.Compression;
using System.Text.Json.Nodes;

namespace Pos.Common.Services;

public static class ZipArchiveExtensions
{
    private static readonly DateTimeOffset DeterministicTimestamp = new DateTimeOffset(2020, 1, 1, 0, 0, 0, TimeSpan.Zero);

    public static void AddToZipWithNoCompression<T>(this ZipArchive zipArchive, string fileName, T data, JsonSerializerOptions? options = null)
    {
        AddToZip(zipArchive, fileName, data, CompressionLevel.NoCompression, options);
    }

    public static void AddToZipWithNoCompression<T>(
        this ZipArchive zipArchive,
        string fileName,
        T data,
        IReadOnlyCollection<JsonArraySortRule> arraySortRules,
        JsonSerializerOptions? options = null)
    {
        ArgumentNullException.ThrowIfNull(arraySortRules);

        // With no sort rules, streaming straight into the entry avoids building a node tree.
        if (arraySortRules.Count == 0)
        {
            AddToZip(zipArchive, fileName, data, CompressionLevel.NoCompression, options);
            return;
        }

        var node = JsonSerializer.SerializeToNode(data, options);
        JsonCanonicalizer.SortArrays(node, arraySortRules);

        var entry = zipArchive.CreateEntry(fileName, CompressionLevel.NoCompression);
        entry.LastWriteTime = DeterministicTimestamp;
        using var stream = entry.Open();
        // Only the encoder and indentation are taken from the options; the writer otherwise keeps
        // its defaults.
        using var writer = new Utf8JsonWriter(stream, new JsonWriterOptions
        {
            Encoder = options?.Encoder,
            Indented = options?.WriteIndented ?? false,
        });
        // SerializeToNode yields null when the data serializes to JSON null, so that value is
        // written explicitly.
        if (node is null)
            writer.WriteNullValue();
        else
            node.WriteTo(writer, options);
    }

    public static void AddToZipWithOptimal<T>(this ZipArchive zipArchive, string fileName, T data, JsonSerializerOptions? options = null)
    {
        AddToZip(zipArchive, fileName, data, CompressionLevel.Optimal, options);
    }

    private static void AddToZip<T>(ZipArchive zipArchive, string fileName, T data, CompressionLevel compressionLevel, JsonSerializerOptions? options)
    {
        var entry = zipArchive.CreateEntry(fileName, compressionLevel);
        entry.LastWriteTime = DeterministicTimestamp;
        using var stream = entry.Open();
        JsonSerializer.Serialize(stream, data, options);
    }
}
