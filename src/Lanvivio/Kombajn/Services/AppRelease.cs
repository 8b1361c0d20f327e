/*
 * Holds the update download locations and derives the running version from the assembly's
 * informational version. Versions are compared numerically, with missing build and revision fields
 * counted as zero. ReleaseProvenance reuses the installer signature location.
 */
using System;
using System.Reflection;
using System.Linq;
using App.Text;

namespace LANVIVIO.Kombajn.Services
{
    /// <summary>Shared release metadata for version display and update notifications.</summary>
    public static class AppRelease
    {
        public const string VersionUrl = "https://updates.example/download/version.txt";
        public const string ChangesUrl = "https://updates.example/download/zmiany.txt";
        public const string EnglishChangesUrl = "https://updates.example/download/changes.txt";
        public const string DownloadUrl = "https://updates.example/download/LANVIVIOKombajn.exe";
        public const string DownloadSignatureUrl = "https://updates.example/download/LANVIVIOKombajn.exe.sig";

        public static string VersionText
        {
            get
            {
                string informational = typeof(AppRelease).Assembly
                    .GetCustomAttribute<AssemblyInformationalVersionAttribute>()!.InformationalVersion;
                // For example "1.4.2+abc123" yields "1.4.2".
                return informational.Split('+')[0]; // Ignore SourceLink's commit suffix.
            }
        }
        public static string Title => StringTable.Wd() + VersionText + StringTable.aeT();

        public static Version ParseVersion(string text)
        {
            // Omitted build/revision fields parse as -1; treat them as 0.
            var parsed = Version.Parse(text.Trim().TrimStart('\uFEFF'));
            return new(parsed.Major, parsed.Minor, Math.Max(0, parsed.Build), Math.Max(0, parsed.Revision));
        }

        /// <summary>
        /// Negative, zero or positive as first is older, equal or newer.
        /// </summary>
        public static int CompareVersions(string first, string second) => ParseVersion(first).CompareTo(ParseVersion(second));
        /// <summary>
        /// Only a strictly higher server version counts; an equal one returns false.
        /// </summary>
        public static bool IsNewerThanInstalled(string serverVersion) => CompareVersions(serverVersion, VersionText) > 0;
    }

    /// <summary>Where the signature of the running release is fetched when it is missing.</summary>
    public static class ReleaseProvenance
    {
        public const string RecoverySignatureUrl = AppRelease.DownloadSignatureUrl;
    }
}
