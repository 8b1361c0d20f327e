using LANVIVIO.Kombajn.Services;
using Xunit;

namespace Kombajn.Tests;

public class EngineProgressTests
{
    [Theory]
    [InlineData("ZdkBase.EChipComm0 Blok.7 - zapsáno 50 %\n", 25.0, 7, "Writing")]
    [InlineData("ZdkBase.EChipComm0 Blok.6 - zapsáno 40,0 %\r\n", 70.0, 6, "Writing")]
    [InlineData("ZdkBase.EChipComm0 Blok.6 - zapsáno 40 %", null, 0, "")]
    [InlineData("ZdkBase.EChipComm0 Komunikuji s blokem #0.7 ... Contentovani\n", 50.0, 7, "Verifying")]
    [InlineData("ZdkBase.EChipComm0 Komunikuji s blokem #0.6 ... Mazani\n", 50.0, 6, "Erasing")]
    [InlineData("ZdkBase.EChipComm34 Komunikuji s blokem #0.7 ... Readback\n", 48.7, 7, "Verifying")]
    [InlineData("ZdkBase.EChipComm34 Komunikuji s blokem #0.6 ... Readback\n", 99.0, 6, "Verifying")]
    [InlineData("ZdkBase.EChipComm1 Zapsáno 131072 z 262144 bajtů na bloku #0.6\n", 73.9, 6, "Writing")]
    [InlineData("ZdkBase.EChipComm1 Zapsáno 131072 z 253952 bajtů na bloku #0.6\n", null, 0, "")]
    [InlineData("ZdkBase.EChipComm0 Blok.7 - zapsáno 10 %\nFlash write complete\n", 100.0, 6, "Verified")]
    public void Edc16FlashWriteProgressFollowsEngineLines(string output, double? percent, int block, string phase)
    {
        var progress = new Edc16FlashWriteProgress();
        progress.Append(output);
        Assert.Equal(percent, progress.Current?.Percent is { } value ? (double?)Math.Round(value, 1) : null);
        if (percent is not null)
            Assert.Equal((block, phase), (progress.Current!.Value.BlockNumber, progress.Current.Value.CurrentPhase.ToString()));
    }

    [Fact]
    public void Msa15EepromProgressFollowsEngineLines()
    {
        var progress = new Msa15EepromProgress();
        progress.Append("Pass: 2, Bytes: 128/256, 75% done. Current: 10.5 Avg: 9,5 - elapsed 12 seconds\r\n");
        Assert.Equal(new Msa15EepromProgress.Snapshot(2, 128, 75, 12, 10.5, 9.5, false), progress.Current);

        // Backwards time, a percent that disagrees with the bytes, and early completion are ignored.
        progress.Append("Pass: 2, Bytes: 192/256, 87.5% done. Current: 1 Avg: 1 - 11 seconds\n");
        progress.Append("Pass: 2, Bytes: 192/256, 80% done. Current: 1 Avg: 1 - 13 seconds\n");
        progress.Append("Pass: 1, Bytes: 256/256, 100% done. Complete! Current: 1 Avg: 1 - 14 seconds\n");
        Assert.Equal(75, progress.Current!.Percent);

        progress.Append("Pass: 2, Bytes: 256/256, 100% done. Complete! Current: 1 Avg: 1 - 15");
        Assert.False(progress.Current!.Complete);
        progress.Append(" seconds\n");
        Assert.True(progress.Current!.Complete);
    }

    [Theory]
    [InlineData(false, false, 4, "T 3F00 0010 04 02 C8 80 0004 82 C8 00 00 06 81\nT 3E00 07 02 C8 90 11 22 33 44 90 C8 00 00 05 81\n")]
    [InlineData(false, false, 0, "T 3F00 0010 04 02 C8 80 0002 82 C8 00 00 06 81\nT 3E00 07 02 C8 90 11 22 33 44 90 C8 00 00 05 81\n")]
    [InlineData(false, false, 0, "T 3F00 0010 04 02 C8 80 0004 82 C8 00 00 06 81\nNO_RESPONSE\nT 3E00 07 02 C8 90 11 22 33 44 90 C8 00 00 05 81\n")]
    [InlineData(false, false, 12, "T 3200 3200 [VDOEEP]: Read slot=16 characters=8 Response\rT 3200 3200 [VDOEEP]: Read slot=20 characters=8 Response\r")]
    [InlineData(false, false, 0, "T 3200 3200 [VDOEEP]: Write slot=16 characters=8 Request\n")]
    [InlineData(true, false, 8, "T 3400 3400 [VDOEEP]: Write slot=16 characters=8 Request\n")]
    [InlineData(true, false, 2, "T 3F00 01A0 04 02 C8 83 3C 3D 82 C8 82 06 81\nT 3E00 07 02 C8 90 02 01 A0 3C 90 C8 00 00 05 81\n")]
    [InlineData(true, false, 0, "T 3F00 01A0 04 02 C8 83 3C 3D 82 C8 82 06 81\nT 3E00 07 02 C8 90 02 01 A0 3D 90 C8 00 00 05 81\n")]
    [InlineData(false, true, 5, "T 3F00 0100 04 02 C8 82 0005 AA 82 C8 82 06 81\nT 3F00 0105 04 02 C8 82 0005 AA 82 C8 82 06 81\n")]
    [InlineData(false, true, 0, "T 3F00 0100 04 02 C8 82 0005 AA 82 C8 82 06 81\nI/O ERROR\nT 3F00 0105 04 02 C8 82 0005 AA 82 C8 82 06 81\n")]
    public void VdoEepromProgressCountsConfirmedBytes(bool writing, bool memoryRead, int expected, string output)
    {
        var progress = new VdoEepromReadProgress(writing, memoryRead ? 4096 : VdoEepromReadProgress.Length, 0, memoryRead);
        progress.Append(output);
        Assert.Equal(expected, progress.BytesRead);
    }

    [Fact]
    public void CcmDisplayLogSplitsLinesAndFoldsRedraws()
    {
        var log = new CcmDisplayLog();
        Assert.Equal("a\nb\n", log.Append("a\r\nb\r"));
        Assert.Equal("c\n\n", log.Append("\nc\n\n"));
        Assert.Equal("", log.Append("  tail"));
        Assert.Equal("  tail", log.Flush());
        Assert.Equal("", log.Flush());
    }
}
