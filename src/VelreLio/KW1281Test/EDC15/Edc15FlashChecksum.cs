using System;
using System.IO;
using System.Security.Cryptography;

namespace VelreLio.KW1281Test.EDC15;

public static class Edc15FlashChecksum
{
    /// <summary>
    /// Allows a write only of a complete 524288 B image that starts at address `offset` 0 and is
    /// the approved one, whose SHA-256 is `approvedSha256`. The checksum is not checked here: the
    /// user approved this exact image, with its checksum warning where there was one.
    /// </summary>
    public static void RequireWriteApproved(byte[] image, int offset, string approvedSha256)
    {
        ArgumentNullException.ThrowIfNull(image);
        if (offset != 0)
        {
            throw new InvalidDataException(Text("EDC15 checksum: wymagany pełny obraz Flash od adresu 0; zapis zablokowany przed kasowaniem.", "EDC15 checksum: a complete Flash image starting at address 0 is required; programming blocked before erase."));
        }
        if (image.Length != Edc15MultimapPatcher.ImageSize)
        {
            throw new InvalidDataException(Text("EDC15: wymagany pełny obraz 524288 B od adresu 0. Zgoda na ostrzeżenie checksum nie zmienia zakresu zapisu.", "EDC15: a complete 524288 B image starting at address 0 is required. Approving the checksum warning does not change the write range."));
        }
        if (!Convert.ToHexString(SHA256.HashData(image)).Equals(approvedSha256, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidDataException(Text("Plik zmienił się po potwierdzeniu albo zgoda dotyczy innego pliku. Wybierz plik ponownie i potwierdź decyzję przed komunikacją z ECU.", "The file changed after approval or approval applies to another file. Select the file again and confirm before ECU communication."));
        }
    }

    private static string Text(string polish, string english) => Lanvivio.Mobile.AppLanguage.IsEnglish ? english : polish;

    /// <summary>
    /// Runs one of the patcher's checksum cores. Without its generated manifests the patcher
    /// refuses while its type initialises; that refusal is passed on as the
    /// `InvalidDataException` it is, which the callers handle.
    /// </summary>
    internal static T Core<T>(Func<T> core)
    {
        try
        {
            return core();
        }
        catch (TypeInitializationException exception) when (exception.InnerException is InvalidDataException refusal)
        {
            throw refusal;
        }
    }
}
