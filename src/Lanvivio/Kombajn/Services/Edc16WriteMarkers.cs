namespace LANVIVIO.Kombajn.Services;

/// <summary>Markers in the EDC16 flash engine's output that Edc16FlashWriteProgress looks for.</summary>
internal static class Edc16WriteMarkers
{
    /// <summary>Start of the line the engine prints once the whole write is verified.</summary>
    internal const string CompleteLine = "Flash write complete";

    /// <summary>The chip communication stage that block lines carry for the CP34 block layout.</summary>
    internal const string Cp34Stage = "34";
}
