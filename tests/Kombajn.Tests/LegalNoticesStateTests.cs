using LANVIVIO.Kombajn.Services;
using Xunit;

namespace Kombajn.Tests;

public class LegalNoticesStateTests
{
    [Fact]
    public void NoticesAreShownOncePerLicenceIdentity()
    {
        string path = Path.Combine(Path.GetTempPath(), "kombajn-" + Guid.NewGuid().ToString("N"), "legal-notices.txt");
        try
        {
            Assert.True(LegalNoticesState.NeedsDisplay("device-1", path));
            LegalNoticesState.MarkDisplayed("device-1", path);
            Assert.False(LegalNoticesState.NeedsDisplay("device-1", path));
            Assert.True(LegalNoticesState.NeedsDisplay("device-2", path));
        }
        finally
        {
            Directory.Delete(Path.GetDirectoryName(path)!, true);
        }
    }
}
