using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace ProcessHosting;

/// <summary>
/// The PC licence: a key signed by the maker for this computer's hardware id (HWID). The key is
/// checked against the maker's public licence key, an embedded resource that the sources do not
/// hold; without it no key verifies and the program stays unlicensed.
/// </summary>
internal sealed class LicenseManager
{
    private const string KeyPrefix = "KKLP1-";
    private const string PublicKeyResource = "LANVIVIO.Kombajn.License.pub";
    private static readonly string LicensePath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LANVIVIO.Kombajn", "license.key");

    private readonly string path;
    private string? licenseKey;

    public LicenseManager() : this(LicensePath) { }

    internal LicenseManager(string path) => this.path = path;

    /// <summary>
    /// Loads the stored key. A missing file leaves the program unlicensed; a file that does not
    /// hold a key of the expected form throws InvalidDataException.
    /// </summary>
    public void a()
    {
        licenseKey = null;
        if (!File.Exists(path)) return;
        string key = File.ReadAllText(path).Trim();
        if (Signature(key) is null) throw new InvalidDataException("Nieprawidłowy plik licencji: " + path);
        licenseKey = key;
    }

    /// <summary>True while the loaded key is signed for this computer's HWID.</summary>
    public bool b() => licenseKey is not null && Verify(licenseKey);

    /// <summary>Throws unless the licence is active; called before anything is extracted or run.</summary>
    public void C()
    {
        if (!b()) throw new InvalidOperationException("Brak aktywnej licencji PC.");
    }

    /// <summary>The licence key handed to the engines.</summary>
    public string A()
    {
        C();
        return licenseKey!;
    }

    /// <summary>Identifies the licence whose legal notices were shown.</summary>
    public string B() => licenseKey ?? string.Empty;

    /// <summary>
    /// The HWID: the first eight bytes of the SHA-256 of the computer's name, as four groups of four
    /// hex digits.
    /// </summary>
    public string DeviceId()
    {
        string hex = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant())), 0, 8);
        return string.Join('-', hex.Chunk(4).Select(group => new string(group)));
    }

    public string LicenseKey() => licenseKey ?? string.Empty;

    /// <summary>
    /// Stores a key entered by the user, but only one that verifies for this HWID.
    /// </summary>
    public bool Activate(string key)
    {
        key = key.Trim();
        if (!Verify(key)) return false;
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, key);
        licenseKey = key;
        return true;
    }

    private static byte[]? Signature(string key)
    {
        if (!key.StartsWith(KeyPrefix, StringComparison.Ordinal)) return null;
        try { return Convert.FromBase64String(key[KeyPrefix.Length..]); }
        catch (FormatException) { return null; }
    }

    /// <summary>
    /// The key is an ECDSA P-256 signature (SHA-256) over the HWID, made with the maker's private
    /// licence key.
    /// </summary>
    private bool Verify(string key)
    {
        if (Signature(key) is not { } signature) return false;
        using Stream? publicKey = Assembly.GetExecutingAssembly().GetManifestResourceStream(PublicKeyResource);
        if (publicKey is null) return false;
        using var reader = new StreamReader(publicKey);
        using var ecdsa = ECDsa.Create();
        ecdsa.ImportFromPem(reader.ReadToEnd());
        return ecdsa.VerifyData(Encoding.UTF8.GetBytes(DeviceId()), signature, HashAlgorithmName.SHA256);
    }
}
