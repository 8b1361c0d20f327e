using System.IO;
using System.Text;

namespace Lanvivio.Offline;

/// <summary>
/// Reads ME7 EEPROM images for the EEPROM tool: a 512 B ECU 95040 image or a 2048 B cluster
/// image. The status shows what the image holds as text: a VIN is 17 letters and digits without
/// I, O and Q, an Immo ID 14 letters and digits.
/// </summary>
internal static class EepromImageEditor
{
    private const int EcuImageSize = 512;
    private const int ClusterImageSize = 2048;

    /// <summary>
    /// Throws InvalidDataException for an image of any other size. Every distinct VIN and Immo ID
    /// found is listed, so copies that differ show up side by side.
    /// </summary>
    public static string Describe(byte[] image, bool english)
    {
        RequireSize(image, english);
        var runs = TextRuns(image).Select(run => run.Text).ToList();
        string Found(IEnumerable<string> values) => values.Distinct().ToList() is { Count: > 0 } found
            ? string.Join(", ", found)
            : english ? "Not found" : "Nie znaleziono";
        return $"EEPROM {image.Length} B" + Environment.NewLine
            + "VIN: " + Found(runs.Where(IsVin)) + Environment.NewLine
            + "Immo ID: " + Found(runs.Where(IsImmoId));
    }

    /// <summary>
    /// A copy of the image with the new VIN in place of every VIN it holds. Throws
    /// InvalidDataException when the image holds none.
    /// </summary>
    public static byte[] WithVin(byte[] image, string vin, bool english) => Replace(image, IsVin, vin, english);

    /// <summary>
    /// A copy of the image with the new Immo ID in place of the Immo ID and its copies.
    /// </summary>
    public static byte[] WithImmoId(byte[] image, string immoId, bool english) => Replace(image, IsImmoId, immoId, english);

    private static bool IsVin(string run) => run.Length == 17 && run.IndexOfAny(['I', 'O', 'Q']) < 0;

    private static bool IsImmoId(string run) => run.Length == 14;

    private static byte[] Replace(byte[] image, Func<string, bool> kind, string value, bool english)
    {
        RequireSize(image, english);
        var found = TextRuns(image).Where(run => kind(run.Text)).ToList();
        if (found.Count == 0)
            throw new InvalidDataException(english ? "Not found" : "Nie znaleziono");
        byte[] copy = (byte[])image.Clone();
        foreach (var (start, _) in found)
            Encoding.ASCII.GetBytes(value).CopyTo(copy, start);
        return copy;
    }

    private static void RequireSize(byte[] image, bool english)
    {
        if (image.Length is not (EcuImageSize or ClusterImageSize))
            throw new InvalidDataException(english
                ? "ME7 EEPROM: ECU 95040 512 B and recognized 2048 B cluster images are supported. This is not a Flash file."
                : "ME7 EEPROM: obsługiwane są ECU 95040 512 B i rozpoznany licznik 2048 B. To nie jest plik Flash.");
    }

    /// <summary>
    /// The image's unbroken runs of ASCII capital letters and digits, with their offsets.
    /// </summary>
    private static IEnumerable<(int Start, string Text)> TextRuns(byte[] image)
    {
        var run = new StringBuilder();
        for (int index = 0; index <= image.Length; index++)
        {
            byte value = index < image.Length ? image[index] : (byte)0;
            if (value is >= (byte)'A' and <= (byte)'Z' or >= (byte)'0' and <= (byte)'9')
            {
                run.Append((char)value);
                continue;
            }
            if (run.Length > 0)
                yield return (index - run.Length, run.ToString());
            run.Clear();
        }
    }
}
