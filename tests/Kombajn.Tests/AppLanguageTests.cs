using Lanvivio.Mobile;
using Xunit;

namespace Kombajn.Tests;

[Collection(nameof(AppLanguage))]
public class AppLanguageTests
{
    private const string Cp34Polish =
        "EDC16CP34: zapis EEPROM zakończony. Wyłącz zasilanie ECU na 10 sekund i włącz je ponownie. " +
        "Po uruchomieniu ECU pozostaw je włączone i stabilnie zasilane przez 10 minut. W tym czasie " +
        "nie wyłączaj zasilania ani nie wykonuj odczytu lub zapisu. Silnik pozostaw wyłączony.";

    [Fact]
    public void TextIsTranslatedOnlyWhileEnglishIsOn()
    {
        try
        {
            AppLanguage.UseEnglish(false);
            Assert.Equal(Cp34Polish, AppLanguage.Text(Cp34Polish));
            Assert.Equal("⟦505⟧", AppLanguage.Text("⟦505⟧"));

            AppLanguage.UseEnglish(true);
            Assert.True(AppLanguage.IsEnglish);
            Assert.StartsWith("EDC16CP34: EEPROM write completed.", AppLanguage.Text(Cp34Polish));
            Assert.Equal("⟦506⟧", AppLanguage.Text("⟦505⟧"));
            Assert.Equal("", AppLanguage.Text(""));
            Assert.Equal("Silnik", AppLanguage.Text("Silnik"));
        }
        finally
        {
            AppLanguage.UseEnglish(false);
        }
    }

    [Fact]
    public void MultiLineTextIsTranslatedLineByLineAndRejoined()
    {
        try
        {
            AppLanguage.UseEnglish(true);
            // Lines are rejoined with StringAt142, and a stripped '\r' comes back as StringAt502.
            Assert.Equal("abc⟦142⟧⟦506⟧", AppLanguage.Text("abc\n⟦505⟧"));
            Assert.Equal("abc\r⟦142⟧⟦508⟧⟦502⟧", AppLanguage.Text("abc\r\n⟦507⟧\r"));
        }
        finally
        {
            AppLanguage.UseEnglish(false);
        }
    }
}
