namespace LANVIVIO.Kombajn.Resources;

/// <summary>
/// Names the embedded hash manifest of the engine payloads: six "sha256 name" lines, one per
/// engine. The payloads and their manifest are the maker's separate programs and are not part of
/// the sources.
/// </summary>
internal static class LanvivioMbPayload
{
    public const string Manifest = "LANVIVIO.Kombajn.Resources.payloads.sha256";

    public const string FileExtension = ".exe";
}
