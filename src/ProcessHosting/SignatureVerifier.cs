using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using LANVIVIO.Kombajn.Services;

namespace ProcessHosting;

/// <summary>
/// Checks a release file against its signature: ECDSA P-256 over the file's SHA-256, made with the
/// maker's release key. The public half is an embedded resource that the sources do not hold, so
/// without it every check fails.
/// </summary>
internal static class SignatureVerifier
{
    private const string PublicKeyResource = "LANVIVIO.Kombajn.Release.pub";

    /// <summary>Checks the file against the signature file beside it.</summary>
    public static void Verify(string path)
    {
        string signaturePath = path + UpdateSource.SignatureExtension;
        if (!File.Exists(signaturePath))
            throw new InvalidDataException("Nie można potwierdzić podpisu programu. " + Path.GetFileName(signaturePath));
        Verify(path, File.ReadAllBytes(signaturePath));
    }

    public static void Verify(string path, byte[] signature)
    {
        using Stream? publicKey = Assembly.GetExecutingAssembly().GetManifestResourceStream(PublicKeyResource);
        using var file = File.OpenRead(path);
        if (publicKey is null || !Verify(new StreamReader(publicKey).ReadToEnd(), file, signature))
            throw new InvalidDataException("Nie można potwierdzić podpisu programu. " + Path.GetFileName(path));
    }

    private static bool Verify(string publicKeyPem, Stream file, byte[] signature)
    {
        using var ecdsa = ECDsa.Create();
        ecdsa.ImportFromPem(publicKeyPem);
        return ecdsa.VerifyData(file, signature, HashAlgorithmName.SHA256);
    }
}
