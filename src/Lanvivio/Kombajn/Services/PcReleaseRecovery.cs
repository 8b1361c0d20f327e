using System.Net.Http;
using System.Security.Cryptography;
using System.IO;
using ProcessHosting;

namespace LANVIVIO.Kombajn.Services;

/// <summary>Naprawia brakujący plik podpisu bieżącej wersji.</summary>
internal static class PcReleaseRecovery
{
    /// <summary>Weryfikuje bieżący plik wykonywalny; brakujący podpis pobiera, sprawdza i zapisuje obok niego.</summary>
    internal static async Task VerifyCurrentAsync()
    {
        string executable = Environment.ProcessPath
            ?? throw new InvalidDataException("System nie wskazał pierwotnej ścieżki aktualizacji.");
        string signaturePath = executable + ".sig";
        // An existing signature is verified in place; nothing is downloaded.
        if (File.Exists(signaturePath))
        {
            SignatureVerifier.Verify(executable);
            return;
        }

        // The signature is small, so the response is capped at 4096 bytes and the download at 15
        // seconds.
        using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(15), MaxResponseContentBufferSize = 4096 };
        byte[] signature = await client.GetByteArrayAsync(ReleaseProvenance.RecoverySignatureUrl);
        // The download is verified before anything is written, so a failing signature never
        // reaches disk.
        SignatureVerifier.Verify(executable, signature);
        string temporary = signaturePath + ".repair-" + Guid.NewGuid().ToString("N") + ".sig";
        try
        {
            File.WriteAllBytes(temporary, signature);
            // Writing to a unique temporary name then moving keeps a partial file from appearing
            // as the signature; without overwrite, the move fails if a signature appeared
            // meanwhile.
            File.Move(temporary, signaturePath, false);
        }
        finally { if (File.Exists(temporary)) File.Delete(temporary); }
    }
}
