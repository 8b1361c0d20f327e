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
        if (image.Length is not (EcuImageSize or ClusterImageSize))
            throw new InvalidDataException(english
                ? "ME7 EEPROM: ECU 95040 512 B and recognized 2048 B cluster images are supported. This is not a Flash file."
                : "ME7 EEPROM: obsługiwane są ECU 95040 512 B i rozpoznany licznik 2048 B. To nie jest plik Flash.");

        var runs = TextRuns(image).ToList();
        string Found(IEnumerable<string> values) => values.Distinct().ToList() is { Count: > 0 } found
            ? string.Join(", ", found)
            : english ? "Not found" : "Nie znaleziono";
        return $"EEPROM {image.Length} B" + Environment.NewLine
            + "VIN: " + Found(runs.Where(run => run.Length == 17 && run.IndexOfAny(['I', 'O', 'Q']) < 0)) + Environment.NewLine
            + "Immo ID: " + Found(runs.Where(run => run.Length == 14));
    }

    /// <summary>
    /// The image's unbroken runs of ASCII capital letters and digits.
    /// </summary>
    private static IEnumerable<string> TextRuns(byte[] image)
    {
        var run = new StringBuilder();
        foreach (byte value in image.Append((byte)0))
        {
            if (value is >= (byte)'A' and <= (byte)'Z' or >= (byte)'0' and <= (byte)'9')
            {
                run.Append((char)value);
                continue;
            }
            if (run.Length > 0)
                yield return run.ToString();
            run.Clear();
        }
    }
}
