using Lanvivio.Kombajn;
using Lanvivio.RossTech;
using LANVIVIO.Kombajn.Services;
using Xunit;

namespace Kombajn.Tests;

public class ServiceRuleTests
{
    [Fact]
    public void ModuleArgumentsAreBuilt()
    {
        Assert.Equal("115200", ModuleOperations.Baud(nameof(EcuVariant.MegaSquirt3)));
        Assert.Throws<ArgumentException>(() => ModuleOperations.Baud("17"));
        Assert.Equal([["-write", "0x1109", "0x43"], ["-write", "0x110A", "0x43"], ["-write", "0x110B", "0x43"]], ModuleOperations.Patch(nameof(BioModule.PatchFullLcdPw50)));
        Assert.Equal(["-write", "0x1108", "0x10"], ModuleOperations.Patch(nameof(BioModule.PatchVehicleSpeedKph))[2]);
        Assert.Throws<ArgumentException>(() => ModuleOperations.Patch("PatchOther"));
        Assert.Equal(["-coding", "33", "8"], ModuleOperations.Coding(false));
        Assert.Equal([0x1000], ModuleOperations.EepromBanks(false));
        Assert.Equal(["-egsync", "003", "12"], ModuleOperations.AdaptRemotes(12));
        Assert.Equal(["-egsync", "007", "2", "01234"], ModuleOperations.AdaptKeys(2, "01234"));
    }

    [Theory]
    [InlineData("ECU\nPIN: 012345\nPIN:654321", "012345")]
    [InlineData("PIN:12345", null)]
    [InlineData("no pin", null)]
    public void PinIsRead(string output, string? pin) => Assert.Equal(pin, ModuleOperations.ReadPin(output));

    [Theory]
    [InlineData("Write failed", true)]
    [InlineData("16 12 7f 31", true)]
    [InlineData("ECU Error 5", true)]
    [InlineData("Coding done", false)]
    public void FailureIsReported(string output, bool failed) => Assert.Equal(failed, ModuleOperations.ReportsFailure(output));

    [Theory]
    [InlineData(" 03G906016 ", true, "03G906016 [EEPROM].bin")]
    [InlineData("a/b:c*. ", false, "a_b_c_ [RAM].bin")]
    [InlineData("con.x", null, "_con.x.bin")]
    [InlineData(" . ", true, "fallback.bin")]
    [InlineData(null, true, "fallback.bin")]
    public void FileNameIsSuggested(string? identification, bool? eeprom, string expected) =>
        Assert.Equal(expected, ReadFileName.Suggest(identification, "fallback.bin", eeprom));

    [Fact]
    public void IdentificationIsTheLastReported()
    {
        Assert.Equal("0281 B", ReadFileName.FindIdentification("speicher identifikation: 0281 A\nx\nSPEICHER IDENTIFIKATION:  0281 B \n"));
        Assert.Null(ReadFileName.FindIdentification("IDENTIFIKATION: 1"));
        Assert.Throws<ArgumentException>(() => ReadFileName.Suggest("x", null, " "));
    }

    [Theory]
    [InlineData("\uFEFF1.2 ", "1.2.0.0", 0)]
    [InlineData("1.10", "1.9.9", 1)]
    [InlineData("2.0.1", "2.0.1.1", -1)]
    public void VersionsCompare(string first, string second, int expected)
    {
        Assert.Equal(expected, Math.Sign(AppRelease.CompareVersions(first, second)));
        Assert.Throws<FormatException>(() => AppRelease.ParseVersion("1.x"));
    }

    [Fact]
    public void LanguageIsSavedAndTheInstallerOverridesOnce()
    {
        var folder = Directory.CreateTempSubdirectory("lang").FullName;
        try
        {
            string saved = Path.Combine(folder, "user", "language.txt"), installer = Path.Combine(folder, "installer-language.txt");
            Assert.False(PcLanguagePreferences.LoadEnglish(saved, installer));
            PcLanguagePreferences.SaveEnglish(true, saved, installer);
            Assert.Equal("EN", File.ReadAllText(saved));
            Assert.True(PcLanguagePreferences.LoadEnglish(saved, installer));

            File.WriteAllText(installer, "pl\r\nsetup 1\r\n");
            Assert.False(PcLanguagePreferences.LoadEnglish(saved, installer));
            Assert.Equal("PL" + Environment.NewLine + "setup%201", File.ReadAllText(saved));
            PcLanguagePreferences.SaveEnglish(true, saved, installer);
            Assert.True(PcLanguagePreferences.LoadEnglish(saved, installer));

            File.WriteAllText(installer, "DE\nsetup 2");
            File.WriteAllText(saved, "?");
            Assert.False(PcLanguagePreferences.LoadEnglish(saved, installer));
        }
        finally { Directory.Delete(folder, true); }
    }

    [Theory]
    [InlineData("COM3", true)]
    [InlineData("com12", true)]
    [InlineData("COM", false)]
    [InlineData("HEX-COM3", false)]
    public void ComPortsAreRecognised(string port, bool expected) => Assert.Equal(expected, PortService.IsComPort(port));

    [Theory]
    [InlineData("FTDIBUS", null, null, KombajnCommands.KklwFtdi)]
    [InlineData("usbser", "ftdibus", @"USB\VID_0403", KombajnCommands.KklwFtdi)]
    [InlineData("RossTechHex", null, null, KombajnCommands.KklwStd)]
    [InlineData("usbser", "USB", @"usb\vid_0403&pid_6001", KombajnCommands.KklwStd)]
    [InlineData("usbser", "USB", @"USB\VID_067B", null)]
    public void InterfaceEngineIsClassified(string? service, string? enumerator, string? instance, string? engine) =>
        Assert.Equal(engine, PortService.ClassifyInterfaceEngine(service, enumerator, instance));

    [Fact]
    public void HexDevicesMapToPorts()
    {
        var ports = PortService.MapHexPorts([new("B", 1), new("a", 2), new("C", 0), new("C", 1), new(" ", 0)]);
        Assert.Equal(["HEX-B", "HEX-a"], ports.Select(p => p.PortName));
        Assert.Equal([Strings.PortHex(Strings.Left), Strings.PortHex(Strings.Right)], ports.Select(p => p.DeviceName));
        Assert.True(ports[0].IsHex);
        Assert.False(ports[0].SupportsBootMode);
        Assert.True(PortService.IsKnownNonLanvivioSerialDevice(@"BTHENUM\{0000}"));
    }

    [Theory]
    [InlineData("COM4", @"FTDIBUS\A", @"ftdibus\a", true)]
    [InlineData("COM4", @"FTDIBUS\A", @"FTDIBUS\B", false)]
    [InlineData("COM4", null, null, false)]
    [InlineData("HEX-COM4", @"FTDIBUS\A", @"FTDIBUS\A", false)]
    public void BootPortIsCurrentOnlyWithTheSameFtdiInstance(string port, string? listed, string? now, bool expected) =>
        Assert.Equal(expected, PortService.IsCurrentBootPort(new SerialPortInfo(port, "x") { FtdiInstanceId = listed }, _ => now));

    [Theory]
    [InlineData("Kanal 5\nIMMO ok\nchannel: 21\n", 21, "IMMO 21")]
    [InlineData("kanał=7", 7, "IMMO 07")]
    [InlineData("Channel 300", null, null)]
    [InlineData("No reply", null, null)]
    public void ImmoChannelIsReadAndNamed(string output, int? channel, string? name)
    {
        Assert.Equal(channel, ImmoChannelStatus.Parse(output));
        Assert.Equal(name, ImmoChannelStatus.Name(ImmoChannelStatus.Parse(output)));
    }
}
