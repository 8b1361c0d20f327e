namespace LANVIVIO.Kombajn.Resources;

/// <summary>Texts of the installer payload checks.</summary>
internal static class Strings
{
    public const string InvalidInstallerPayload = "Invalid installer payload";
}
