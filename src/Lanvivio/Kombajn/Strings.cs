namespace Lanvivio.Kombajn;

/// <summary>Texts of the interface list.</summary>
internal static class Strings
{
    public const string UnknownDevice = "Nieznane urządzenie";
    public const string Left = "lewy";
    public const string Right = "prawy";

    public static string PortHex(string side) => "Interfejs HEX (" + side + ")";
}
