using System.Security.Cryptography;
using System.Text;
using VelreLio.KW1281Test.EDC15;
using Xunit;

namespace Kombajn.Tests;

public sealed class Edc15Tests : IDisposable
{
    private readonly string _dir = Directory.CreateTempSubdirectory("edc15").FullName;

    public void Dispose() => Directory.Delete(_dir, true);

    private static string Sha(byte[] data) => Convert.ToHexString(SHA256.HashData(data));

    [Theory]
    [InlineData(1000, Edc15ChecksumStatus.Invalid, "unrecognized EDC15V image")]
    [InlineData(Edc15MultimapPatcher.ImageSize, Edc15ChecksumStatus.Unsupported, "unknown ECU identity")]
    public void OfflineCheckReportsImagesItCannotFix(int size, Edc15ChecksumStatus status, string profile)
    {
        var image = new byte[size];
        var analysis = Edc15OfflineChecksum.Analyze(image);
        Assert.Equal((status, profile, false, 0, Sha(image)),
            (analysis.Status, analysis.Profile, analysis.CanSave, analysis.Fields.Count, analysis.SourceSha256));
    }

    [Theory]
    [InlineData("changed", "changed since")]
    [InlineData("exists", "already exists")]
    [InlineData("unsupported", "Unsupported EDC15")]
    public void OfflineSaveRefusesAndNeverOverwrites(string refusal, string reason)
    {
        var image = new byte[Edc15MultimapPatcher.ImageSize];
        var source = Path.Combine(_dir, "ecu.bin");
        var output = Path.Combine(_dir, "ecu_CS_OK.bin");
        File.WriteAllBytes(source, image);
        if (refusal == "exists") File.WriteAllText(output, "kept");
        var expected = refusal == "changed" ? Sha(new byte[1]) : Sha(image);

        var error = Record.Exception(() => Edc15OfflineChecksum.SaveVerifiedCopy(source, refusal == "exists" ? null : _dir, expected));
        Assert.IsType(refusal == "exists" ? typeof(IOException) : typeof(InvalidDataException), error);
        Assert.Contains(reason, error.Message);
        Assert.Equal(refusal == "exists" ? "kept" : null, File.Exists(output) ? File.ReadAllText(output) : null);
    }

    [Theory]
    [InlineData("approved", Edc15MultimapPatcher.ImageSize, 0, true)]
    [InlineData("changed", Edc15MultimapPatcher.ImageSize, 0, false)]
    [InlineData("approved", Edc15MultimapPatcher.ImageSize - 1, 0, false)]
    [InlineData("approved", Edc15MultimapPatcher.ImageSize, 0x10000, false)]
    public void WriteApprovalNeedsTheApprovedFullImageFromAddressZero(string approval, int size, int offset, bool allowed)
    {
        var image = new byte[size];
        var approved = Sha(image);
        if (approval == "changed") image[100] = 1;
        var error = Record.Exception(() => Edc15FlashChecksum.RequireWriteApproved(image, offset, approved));
        Assert.Equal(allowed, error is null);
        Assert.True(allowed || error is InvalidDataException);
    }

    [Theory]
    [InlineData(" Clutch ", true, Edc15MultimapControl.ClutchCruise)]
    [InlineData("cruise", true, Edc15MultimapControl.ClutchCruise)]
    [InlineData("brake+accelerator", true, Edc15MultimapControl.BrakeAccelerator)]
    [InlineData("ACCELERATOR", true, Edc15MultimapControl.BrakeAccelerator)]
    [InlineData("brake accelerator", false, Edc15MultimapControl.ClutchCruise)]
    [InlineData(null, false, Edc15MultimapControl.ClutchCruise)]
    public void ParsesTheControlSet(string? value, bool ok, Edc15MultimapControl expected)
    {
        Assert.Equal(ok, Edc15MultimapPatcher.TryParseControl(value, out var control));
        Assert.Equal(expected, control);
    }

    [Theory]
    [InlineData("ab0389060121234\0", true, "038906012", "1234")]
    [InlineData("0389060121234 0389060121234", true, "038906012", "1234")]
    [InlineData("0389060121234 0389060261234", false, "", "")]
    [InlineData("90389060121234", false, "", "")]
    [InlineData("038906012  AB\0", true, "038906012", "AB")]
    [InlineData("0389061991234", false, "", "")]
    public void ReadsTheFlashIdentity(string text, bool ok, string ecu, string software)
    {
        var image = new byte[64];
        Encoding.ASCII.GetBytes(text).CopyTo(image, 8);
        Assert.Equal((ok, ecu, software),
            (Edc15MultimapPatcher.TryReadFlashIdentity(image, out var foundEcu, out var foundSoftware), foundEcu, foundSoftware));
    }

    [Theory]
    [InlineData("missing", typeof(FileNotFoundException))]
    [InlineData("ECU.BIN", typeof(InvalidOperationException))]
    [InlineData("out.bin", typeof(IOException))]
    public void PatchFileRefusesBeforeWriting(string outputName, Type refusal)
    {
        var source = Path.Combine(_dir, outputName == "missing" ? "none.bin" : "ecu.bin");
        if (outputName != "missing") File.WriteAllBytes(Path.Combine(_dir, "ecu.bin"), [1]);
        File.WriteAllText(Path.Combine(_dir, "out.bin"), "kept");
        var output = Path.Combine(_dir, outputName == "missing" ? "new.bin" : outputName);

        Assert.IsType(refusal, Record.Exception(() => Edc15MultimapPatcher.PatchFile(source, output)));
        Assert.Equal("kept", File.ReadAllText(Path.Combine(_dir, "out.bin")));
        Assert.False(File.Exists(Path.Combine(_dir, "new.bin")));
    }
}
