using System.IO;
using System.Reflection;

namespace LANVIVIO.Kombajn.Services;

/// <summary>Where updates come from and the names UpdateService gives to the files it stages.</summary>
internal static class UpdateSource
{
    public const string VersionUrl = AppRelease.VersionUrl;
    public const string ChangesPolishUrl = AppRelease.ChangesUrl;
    public const string ChangesEnglishUrl = AppRelease.EnglishChangesUrl;
    public const string DownloadUrl = AppRelease.DownloadUrl;
    public const string DownloadSignatureUrl = AppRelease.DownloadSignatureUrl;

    /// <summary>The downloaded executable keeps the file name it has on the server.</summary>
    public static readonly string AssetName = Path.GetFileName(DownloadUrl);

    /// <summary>The update must be the same product as the running program.</summary>
    public static readonly string ProductName = typeof(UpdateSource).Assembly.GetCustomAttribute<AssemblyProductAttribute>()!.Product;

    public const string TempFolderName = "LANVIVIOKombajnUpdate";
    public const string SignatureExtension = ".sig";
    public const string LeaseExtension = ".lease";
    public const string HelperName = "LANVIVIOKombajnUpdater.exe";
    public const string ReadyFileName = "update.ready";
    public const string StagingSuffix = ".tmp";
}
