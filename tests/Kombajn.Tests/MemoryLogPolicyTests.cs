using VelreLio.KW1281Test.Logging;
using Xunit;

namespace Kombajn.Tests;

public class MemoryLogPolicyTests
{
    [Theory]
    [InlineData("23 01A2B3 16", true)]
    [InlineData("35 01A2B3 16", true)]
    [InlineData("36 01a2b3 255", true)]
    [InlineData("3D 01A2B3 4", true)]
    [InlineData("91", true)]
    [InlineData("91 02", true)]
    [InlineData("9E", true)]
    [InlineData(" 01 7A ", true)]
    [InlineData("25 01A2B3 16", false)]
    [InlineData("23 01A2 16", false)]
    [InlineData("23 01A2B3 x", false)]
    [InlineData("03 7A", false)]
    [InlineData("1A 9B", false)]
    [InlineData(null, false)]
    [InlineData("  ", false)]
    public void RecognisesMemoryCommands(string? command, bool expected) =>
        Assert.Equal(expected, MemoryLogPolicy.IsMemoryCommand(command));

    [Fact]
    public void MemoryOperationIsReadFromTheFourthArgumentWithoutOsLog()
    {
        Assert.True(MemoryLogPolicy.IsMemoryOperation(["-p", "COM3", "--os-log", "10400", "35 01A2B3 16"]));
        Assert.False(MemoryLogPolicy.IsMemoryOperation(["-p", "COM3", "--OS-LOG", "10400"]));
        Assert.False(MemoryLogPolicy.IsMemoryOperation(["-p", "COM3", "10400", "1A 9B"]));
    }

    [Theory]
    [InlineData("   ", null)]
    [InlineData("[DONE] block 3", null)]
    [InlineData("Please wait...", null)]
    [InlineData("Memory transfer confirmed: read 0x123/0x4567 flash 16 byte(s)", "Memory transfer confirmed: read 0x123/0x4567 flash 16 byte(s)")]
    [InlineData("Memory transfer confirmed: read 0x12/0x4567 16 byte(s)", null)]
    [InlineData("Memory transfer confirmed: read 0x1A 4 byte(s)", "Memory transfer confirmed: read 0x1A 4 byte(s)")]
    [InlineData("  Memory read: 0x10 bytes", "  Memory read: 0x10 bytes")]
    [InlineData("opening COM3", "Protocol message logged.")]
    [InlineData("Voltage 12.1 V", "Hardware or customer identification data suppressed.")]
    [InlineData("Writing 512 bytes to Flash", "Writing data to flash.")]
    [InlineData("Tx: 01 02", null)]
    [InlineData("[TX] 91 23 01 02", null)]
    [InlineData("[TX] 91 1A 9B", "[TX] [Wire address header suppressed.] 1A 9B")]
    [InlineData("Checking block 0x1A2B (identification)", "Checking block [protocol value] [protocol value suppressed]")]
    [InlineData("Checking ABCDEF", "Checking [protocol value]")]
    [InlineData("Checking Group 4 value", "Checking protocol value suppressed.")]
    [InlineData("data: 01 02", null)]
    [InlineData("Checking data: 0x10", "Checking data: [protocol value]")]
    [InlineData("Total run time: 00:01:02.345", "Total run time: 00:01:02.345")]
    public void FiltersLinesForTheLogFile(string line, string? expected) =>
        Assert.Equal(expected, MemoryLogPolicy.ForFile(line));

    [Fact]
    public void DisplayTextDropsValuePlaceholdersThatTheFileKeeps()
    {
        Assert.Equal("Memory read: (value)", MemoryLogPolicy.ForFile("Memory read: (value)"));
        Assert.Equal("Memory read: [protocol value suppressed]", MemoryLogPolicy.ForDisplay("Memory read: (value)"));
        Assert.Null(MemoryLogPolicy.ForDisplay("[START]"));
    }

    [Fact]
    public void LineBufferSplitsCrLfAndCrLfAcrossChunks()
    {
        var lines = new List<string>();
        var buffer = new MemoryLogLineBuffer(lines.Add);
        buffer.Append("one\r");
        buffer.Append("\ntwo\n\nthree\rfo");
        buffer.Append("ur");
        Assert.Equal(["one", "two", "three"], lines);
        buffer.Flush();
        Assert.Equal(["one", "two", "three", "four"], lines);
    }

    [Fact]
    public void LineBufferReplacesAnOverLongLine()
    {
        var lines = new List<string>();
        var buffer = new MemoryLogLineBuffer(lines.Add);
        buffer.Append(new string('x', 8193) + "\nnext\n");
        buffer.Append("ERROR " + new string('x', 8193) + "\r");
        Assert.Equal(
            ["Output too long for memory-safe display. Suppressed for safety.", "next", "Output line exceeded memory log limit. Protected message retained."],
            lines);
    }
}
