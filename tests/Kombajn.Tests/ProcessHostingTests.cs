using System.Text;
using App.Text;
using ProcessHosting;
using Xunit;

namespace Kombajn.Tests;

public class ProcessHostingTests : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    [Fact]
    public async Task UnlicensedDeviceRunsNothing()
    {
        var license = new LicenseManager(Path.Combine(_folder, "license.key"));
        license.a();
        Assert.False(license.b());
        Assert.Equal("", license.LicenseKey());
        Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", license.DeviceId());
        Assert.Throws<InvalidOperationException>(license.C);
        Assert.Throws<InvalidOperationException>(() => license.A());

        var runner = new ProcessRunner(license);
        var started = false;
        runner.ToolResolved += (_, _) => started = true;
        await Assert.ThrowsAsync<InvalidOperationException>(() => runner.ExecuteAsync("lanvivio.exe", ["COM3"]));
        Assert.False(started);
        Assert.False(runner.IsRunning());
    }

    [Theory]
    [InlineData("not a key")]
    [InlineData("KKLP1-%%%")]
    public void MalformedLicenceFileIsRefused(string content)
    {
        string path = Path.Combine(_folder, "license.key");
        File.WriteAllText(path, content);
        Assert.Throws<InvalidDataException>(new LicenseManager(path).a);
    }

    [Fact]
    public void MadeUpKeyIsRefused()
    {
        string path = Path.Combine(_folder, "license.key");
        string key = "KKLP1-" + Convert.ToBase64String(new byte[64]);
        File.WriteAllText(path, key);
        var license = new LicenseManager(path);
        license.a();
        Assert.Equal(key, license.LicenseKey());
        Assert.False(license.b());
        Assert.Throws<InvalidOperationException>(license.C);

        var fresh = new LicenseManager(Path.Combine(_folder, "other.key"));
        Assert.False(fresh.Activate(key));
        Assert.False(File.Exists(Path.Combine(_folder, "other.key")));
    }

    [Fact]
    public void ReleaseSignatureIsRefused()
    {
        string file = Path.Combine(_folder, "Kombajn.exe");
        File.WriteAllText(file, "release");
        Assert.Throws<InvalidDataException>(() => SignatureVerifier.Verify(file));
        File.WriteAllBytes(file + ".sig", new byte[64]);
        Assert.Throws<InvalidDataException>(() => SignatureVerifier.Verify(file));
        Assert.Throws<InvalidDataException>(() => SignatureVerifier.Verify(file, new byte[64]));
    }

    [Fact]
    public async Task EngineIsChosenOnlyForTheProgramsOwnEngine()
    {
        string own = Path.Combine(_folder, "lanvivio.exe");
        Assert.Equal("/x/me7exe", await InterfaceEngineSelection.ResolveAsync("/x/me7exe", ["COM3"], CancellationToken.None));
        // A port name that is no COM port has no interface engine.
        Assert.Equal(own, await InterfaceEngineSelection.ResolveAsync(own, ["LPT1", "10400"], CancellationToken.None));
        Assert.Equal(own, await InterfaceEngineSelection.ResolveAsync(own, [], CancellationToken.None));
        Assert.True(InterfaceEngineSelection.IsLanvivioExecutable(own));
        Assert.True(InterfaceEngineSelection.IsLanvivioExecutable(Path.Combine(_folder, "FTX232")));
        Assert.False(InterfaceEngineSelection.IsLanvivioExecutable(Path.Combine(_folder, "me7exe")));
    }

    [Theory]
    [InlineData(true, "⟦aOQ⟧")]
    [InlineData(false, "⟦Bh⟧")]
    [InlineData(null, "⟦Bh⟧")]
    public async Task IgnitionPromptIsAnsweredThroughStandardInput(bool? confirm, string answer)
    {
        var stdout = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("Reading\r\n" + MultimapIgnitionPrompt.Request + "\nWriting\n")));
        var input = new MemoryStream();
        var stdin = new StreamWriter(input);
        var output = new StringBuilder();
        var asked = 0;
        Func<Task<bool>>? confirmIgnition = confirm is { } value ? () => { asked++; return Task.FromResult(value); } : null;

        await MultimapIgnitionPrompt.PumpAsync(stdout, stdin, text => output.Append(text), confirmIgnition, CancellationToken.None);

        Assert.Equal($"Reading{Environment.NewLine}{MultimapIgnitionPrompt.Request}{Environment.NewLine}Writing{Environment.NewLine}", output.ToString());
        Assert.Equal(confirm is null ? 0 : 1, asked);
        Assert.Equal(answer + Environment.NewLine, Encoding.UTF8.GetString(input.ToArray()));
        Assert.Contains(answer, new[] { StringTable.aOQ(), StringTable.Bh() });
    }
}
