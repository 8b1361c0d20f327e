namespace LANVIVIO.Kombajn.Services;

/// <summary>Controllers whose address selects a fixed baud rate (ModuleOperations.Baud).</summary>
internal enum EcuVariant
{
    Momentum,
    MegaSquirt3,
}
