/*
 * Holds the static tables, brushes, patterns and small helpers that other parts of the window
 * share. Two translation dictionaries map interface text one way and back. Engine runs go through
 * a wrapper that checks for module cancellation and picks localized text. File checks, log output
 * and a recursive walk that swaps control captions complete the set. The dictionaries, brushes,
 * regexes and HTTP client are static, so every window instance uses the same objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using App.Text;

namespace LANVIVIO.Kombajn;

public partial class MainWindow : Window
{
    /// <summary>
    /// Maps each key text to its paired text with exact, case-sensitive ordinal matching. The
    /// initializer uses indexer assignment, so if two entries give the same key, the later one
    /// silently replaces the earlier one and no exception is thrown. Some entries pair a string
    /// with itself, so that text has an entry but stays unchanged when it is looked up.
    /// </summary>
    private static readonly Dictionary<string, string> EnglishUi = new(StringComparer.Ordinal)
    {
        [StringTable.abP()] = StringTable.abp(),
        [StringTable.abQ()] = StringTable.abq(),
        [StringTable.abR()] = StringTable.abr(),
        [StringTable.abS()] = StringTable.abs(),
        [StringTable.abT()] = StringTable.abt(),
        [StringTable.abU()] = StringTable.abu(),
        [StringTable.abV()] = StringTable.abv(),
        [StringTable.abW()] = StringTable.abw(),
        [StringTable.abX()] = StringTable.abx(),
        [StringTable.abY()] = StringTable.aby(),
        [StringTable.abZ()] = StringTable.abz(),
        [StringTable.aCA()] = StringTable.aCa(),
        [StringTable.StringAt552()] = StringTable.StringAt553(),
        [StringTable.aCB()] = StringTable.aCb(),
        [StringTable.aCC()] = StringTable.aCc(),
        [StringTable.Xx()] = StringTable.XY(),
        [StringTable.aCD()] = StringTable.aCd(),
        [StringTable.aCE()] = StringTable.aCe(),
        [StringTable.aCF()] = StringTable.aCf(),
        [StringTable.aCG()] = StringTable.aCG(),
        [StringTable.aCg()] = StringTable.aCH(),
        [StringTable.aCh()] = StringTable.aCI(),
        [StringTable.aCi()] = StringTable.aCJ(),
        [StringTable.aCj()] = StringTable.aCK(),
        [StringTable.xf()] = StringTable.xf(),
        [StringTable.aCk()] = StringTable.aCk(),
        [StringTable.aCL()] = StringTable.aCl(),
        [StringTable.xG()] = StringTable.xG(),
        [StringTable.aCM()] = StringTable.aCm(),
        [StringTable.aCN()] = StringTable.aCn(),
        [StringTable.aCO()] = StringTable.aCo(),
        [StringTable.aCP()] = StringTable.aCp(),
        [StringTable.aCQ()] = StringTable.aCq(),
        [StringTable.aCR()] = StringTable.aCr(),
        [StringTable.aCS()] = StringTable.aCs(),
        [StringTable.aCT()] = StringTable.aCt(),
        [StringTable.aCU()] = StringTable.aCu(),
        [StringTable.aCV()] = StringTable.aCv(),
        [StringTable.aCW()] = StringTable.aCw(),
        [StringTable.aCX()] = StringTable.aCx(),
        [StringTable.aCY()] = StringTable.aCy(),
        [StringTable.aCZ()] = StringTable.aCz(),
        [StringTable.acA()] = StringTable.aca(),
        [StringTable.acB()] = StringTable.acb(),
        [StringTable.acC()] = StringTable.acc(),
        [StringTable.acD()] = StringTable.acd(),
        [StringTable.acE()] = StringTable.ace(),
        [StringTable.acF()] = StringTable.acf(),
        [StringTable.acG()] = StringTable.acg(),
        [StringTable.acH()] = StringTable.H(),
        [StringTable.ach()] = StringTable.acI(),
        [StringTable.aci()] = StringTable.acJ(),
        [StringTable.acj()] = StringTable.acK(),
        [StringTable.ack()] = StringTable.acL(),
        [StringTable.acl()] = StringTable.acM(),
        [StringTable.acm()] = StringTable.acN(),
        [StringTable.acn()] = StringTable.acO(),
        [StringTable.aco()] = StringTable.acP(),
        [StringTable.acp()] = StringTable.acQ(),
        [StringTable.acq()] = StringTable.acR(),
        [StringTable.acr()] = StringTable.acS(),
        [StringTable.acs()] = StringTable.acT(),
        [StringTable.tq()] = StringTable.tR(),
        [StringTable.act()] = StringTable.acU(),
        [StringTable.acu()] = StringTable.acV(),
        [StringTable.acv()] = StringTable.acW(),
        [StringTable.acw()] = StringTable.acX(),
        [StringTable.StringAt612()] = StringTable.acx(),
        [StringTable.StringAt616()] = StringTable.StringAt617(),
        [StringTable.StringAt618()] = StringTable.Xd(),
        [StringTable.StringAt677()] = StringTable.StringAt678(),
        [StringTable.StringAt701()] = StringTable.StringAt702(),
        [StringTable.StringAt703()] = StringTable.StringAt704(),
        [StringTable.acY()] = StringTable.acy(),
        [StringTable.acZ()] = StringTable.acz(),
        [StringTable.aDA()] = StringTable.aDa(),
        [StringTable.StringAt721()] = StringTable.aDB(),
        [StringTable.StringAt719()] = StringTable.aDb(),
        [StringTable.aDC()] = StringTable.aDc(),
        [StringTable.StringAt731()] = StringTable.aDD(),
        [StringTable.aDd()] = StringTable.aDE(),
        [StringTable.aDe()] = StringTable.aDF(),
        [StringTable.StringAt727()] = StringTable.aDf(),
        [StringTable.aDG()] = StringTable.StringAt730(),
        [StringTable.aDg()] = StringTable.aDH(),
        [StringTable.aDh()] = StringTable.aDI(),
        [StringTable.aDi()] = StringTable.aDJ(),
        [StringTable.aDj()] = StringTable.aDK(),
        [StringTable.StringAt505()] = StringTable.StringAt506(),
        [StringTable.aDk()] = StringTable.aDL(),
        [StringTable.aDl()] = StringTable.aDM(),
        [StringTable.StringAt507()] = StringTable.StringAt508(),
        [StringTable.xV()] = StringTable.aDm(),
        [StringTable.aDN()] = StringTable.aDn(),
        [StringTable.StringAt513()] = StringTable.StringAt514(),
        [StringTable.aDO()] = StringTable.aDo(),
        [StringTable.aDP()] = StringTable.aDp(),
        [StringTable.aDQ()] = StringTable.aDq(),
        [StringTable.aDR()] = StringTable.aDr(),
        [StringTable.StringAt1049()] = StringTable.aDS(),
        [StringTable.aDs()] = StringTable.aDT(),
        [StringTable.aDt()] = StringTable.aDU(),
        [StringTable.aDu()] = StringTable.aDV(),
        [StringTable.aDv()] = StringTable.aDW(),
        [StringTable.aDw()] = StringTable.aDX(),
        [StringTable.aDx()] = StringTable.aDY(),
        [StringTable.aDy()] = StringTable.aDZ(),
        [StringTable.aDz()] = StringTable.adA(),
        [StringTable.ada()] = StringTable.adB(),
        [StringTable.adb()] = StringTable.adC(),
        [StringTable.adc()] = StringTable.adD(),
        [StringTable.@add()] = StringTable.adE(),
        [StringTable.ade()] = StringTable.adF(),
        [StringTable.adf()] = StringTable.adG(),
        [StringTable.StringAt751()] = StringTable.StringAt752(),
        [StringTable.StringAt753()] = StringTable.StringAt754(),
        [StringTable.StringAt717()] = StringTable.StringAt718(),
        [StringTable.StringAt713()] = StringTable.StringAt714(),
        [StringTable.StringAt715()] = StringTable.StringAt716(),
        [StringTable.StringAt755()] = StringTable.StringAt756(),
        [StringTable.StringAt757()] = StringTable.StringAt758(),
        [StringTable.StringAt759()] = StringTable.StringAt760(),
        [StringTable.StringAt761()] = StringTable.StringAt762(),
        [StringTable.adg()] = StringTable.adg(),
        [StringTable.adH()] = StringTable.adh(),
        [StringTable.adI()] = StringTable.adI(),
        [StringTable.adi()] = StringTable.adi(),
        [StringTable.adJ()] = StringTable.adJ(),
        [StringTable.StringAt785()] = StringTable.StringAt786(),
        [StringTable.StringAt787()] = StringTable.StringAt788(),
        [StringTable.StringAt789()] = StringTable.StringAt790(),
        [StringTable.adj()] = StringTable.adK(),
        [StringTable.StringAt558()] = StringTable.StringAt559(),
        [StringTable.StringAt560()] = StringTable.StringAt561(),
        [StringTable.StringAt564()] = StringTable.StringAt565(),
        [StringTable.StringAt562()] = StringTable.StringAt563(),
        [StringTable.StringAt576()] = StringTable.StringAt577(),
        [StringTable.StringAt578()] = StringTable.StringAt579(),
        [StringTable.StringAt797()] = StringTable.StringAt798(),
        [StringTable.StringAt799()] = StringTable.StringAt800(),
        [StringTable.adk()] = StringTable.adL(),
        [StringTable.adl()] = StringTable.adM(),
        [StringTable.adm()] = StringTable.adN(),
        [StringTable.adn()] = StringTable.adO(),
        [StringTable.ado()] = StringTable.adP(),
        [StringTable.adp()] = StringTable.adQ(),
        [StringTable.adq()] = StringTable.adR(),
        [StringTable.adr()] = StringTable.adS(),
        [StringTable.ads()] = StringTable.adT(),
        [StringTable.adt()] = StringTable.adU(),
        [StringTable.adu()] = StringTable.adV(),
        [StringTable.adv()] = StringTable.adW(),
        [StringTable.adw()] = StringTable.adX(),
        [StringTable.adx()] = StringTable.adY(),
        [StringTable.ady()] = StringTable.adZ(),
        [StringTable.adz()] = StringTable.aEA(),
        [StringTable.aEa()] = StringTable.aEB(),
        [StringTable.aEb()] = StringTable.aEC(),
        [StringTable.aEc()] = StringTable.StringAt682(),
        [StringTable.aED()] = StringTable.aEd(),
        [StringTable.aEE()] = StringTable.aEe(),
        [StringTable.zn()] = StringTable.g(),
        [StringTable.aEF()] = StringTable.aEf(),
        [StringTable.aEG()] = StringTable.StringAt869(),
        [StringTable.aEg()] = StringTable.aEH(),
        [StringTable.aEh()] = StringTable.aEI(),
        [StringTable.aEi()] = StringTable.aEJ(),
        [StringTable.aEj()] = StringTable.aEK(),
        [StringTable.aEk()] = StringTable.aEL(),
        [StringTable.aEl()] = StringTable.aEM(),
        [StringTable.aEm()] = StringTable.aEN(),
        [StringTable.aEn()] = StringTable.aEO(),
        [StringTable.aEo()] = StringTable.aAH(),
        [StringTable.aEP()] = StringTable.aAh(),
        [StringTable.aEp()] = StringTable.aAI(),
        [StringTable.aEQ()] = StringTable.aAi(),
        [StringTable.aEq()] = StringTable.aER(),
        [StringTable.aEr()] = StringTable.aES(),
        [StringTable.aEs()] = StringTable.aET(),
        [StringTable.aEt()] = StringTable.aEU(),
        [StringTable.aEu()] = StringTable.aEV(),
        [StringTable.aEv()] = StringTable.aEW(),
        [StringTable.aEw()] = StringTable.aEX(),
        [StringTable.aEx()] = StringTable.aEY(),
        [StringTable.aEy()] = StringTable.aEZ(),
        [StringTable.aEz()] = StringTable.aeA(),
        [StringTable.aea()] = StringTable.aeB(),
        [StringTable.aeb()] = StringTable.aeC(),
        [StringTable.aec()] = StringTable.aeD(),
        [StringTable.StringAt813()] = StringTable.StringAt814(),
        [StringTable.aed()] = StringTable.aeE(),
        [StringTable.aee()] = StringTable.aeF(),
        [StringTable.StringAt765()] = StringTable.aef(),
        [StringTable.yX()] = StringTable.aeG(),
        [StringTable.Xz()] = StringTable.aeg(),
        [StringTable.aeH()] = StringTable.aeh(),
        [StringTable.aeI()] = StringTable.aei(),
        [StringTable.aeJ()] = StringTable.aej(),
        [StringTable.aeK()] = StringTable.aek(),
        [StringTable.xM()] = StringTable.aeL(),
    };

    /// <summary>
    /// Builds the reverse lookup by swapping each pair's key and value. ToDictionary throws on
    /// duplicate keys, so every value in EnglishUi must be distinct. If two values match, the
    /// static initializer fails and the class cannot be used at all. Self-paired entries from
    /// EnglishUi map back to themselves here.
    /// </summary>
    private static readonly Dictionary<string, string> PolishUi = EnglishUi.ToDictionary(x => x.Value, x => x.Key, StringComparer.Ordinal);

    /// <summary>
    /// Dim amber fill for the transmit LED while it is idle. It pairs with LedOnTx, whose bright
    /// amber (255, 174, 54) shows activity.
    /// </summary>
    private static readonly System.Windows.Media.Brush LedOffTx = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(91, 71, 48));

    /// <summary>
    /// Bright amber fill for the transmit LED while data is being sent.
    /// </summary>
    private static readonly System.Windows.Media.Brush LedOnTx = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 174, 54));

    /// <summary>
    /// Dim green fill for the receive LED while it is idle. It is the darker partner of LedOnRx.
    /// </summary>
    private static readonly System.Windows.Media.Brush LedOffRx = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(41, 69, 47));

    /// <summary>
    /// Bright green fill for the receive LED while data arrives. It uses the same colour values
    /// (104, 200, 73) as LedReady but is a separate brush instance.
    /// </summary>
    private static readonly System.Windows.Media.Brush LedOnRx = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(104, 200, 73));

    /// <summary>
    /// Green fill for the ready indicator. It is built as its own brush, so it is not
    /// reference-equal to LedOnRx even though the colour is the same.
    /// </summary>
    private static readonly System.Windows.Media.Brush LedReady = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(104, 200, 73));

    /// <summary>
    /// Compiled once and shared by all instances. Matching is case-sensitive because no IgnoreCase
    /// option is given, unlike MeasurementPattern.
    /// </summary>
    private static readonly Regex ProgressPattern = new Regex(StringTable.ael(), RegexOptions.Compiled);

    /// <summary>
    /// Compiled once and shared by all instances. Matching ignores case, so changes in letter case
    /// within otherwise matching input still match.
    /// </summary>
    private static readonly Regex MeasurementPattern = new Regex(StringTable.aeM(), RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>
    /// A single shared client for all firmware requests. Its Timeout is set in the initializer,
    /// before any request is sent, because HttpClient does not allow that property to change after
    /// its first request. A request that runs past 30 seconds is cancelled, and the await then
    /// throws a TaskCanceledException.
    /// </summary>
    private static readonly HttpClient FirmwareClient = new()
    {
        Timeout = TimeSpan.FromSeconds(30)
    };

    /// <summary>
    /// Returns false at once, without starting anything, when _moduleCancelled is already set,
    /// because &amp;&amp; short-circuits before the await. Otherwise it picks the Polish or English
    /// message through ModuleText and forwards it with the engine name, arguments and needsPort
    /// flag. The result is whatever RunEngineAsync returns. The flag is read only once, before the
    /// run starts, so cancelling during the run does not change the value checked here.
    /// </summary>
    private async Task<bool> RunModuleEngineAsync(string engine, string[] args, string pl, string en, bool needsPort = true)
        => !_moduleCancelled && await RunEngineAsync(engine, args, ModuleText(pl, en), needsPort);

    /// <summary>
    /// Acts as a precondition check. The method returns normally only when the file exists and is
    /// exactly 512 bytes long, and it throws otherwise.
    /// </summary>
    private void ValidateEepromFileSize(string path)
    {
        // File.Exists is checked first, so FileInfo.Length is never read for a missing path.
        // Exists also returns false rather than throwing for a null or malformed path. For
        // example, a 511-byte or 1024-byte file fails the check just as a missing file does.
        if (!System.IO.File.Exists(path) || new System.IO.FileInfo(path).Length != 512)
        {
            // Both failure cases raise the same localized message, so the caller cannot tell a
            // missing file from a file of the wrong size.
            throw new System.IO.InvalidDataException(ModuleText(StringTable.aem(), StringTable.aeN()));
        }
    }

    /// <summary>
    /// Reads only the english flag from the state passed in and changes nothing in it. It returns
    /// en when the flag is set and pl otherwise, and it does not fall back to the other language
    /// when the chosen string is null.
    /// </summary>
    private static string SelectLocalizedText(string pl, string en, ref FileToolState a) => a.english ? en : pl;

    /// <summary>
    /// Walks the logical tree depth-first from parent and replaces captions in place. Recursion
    /// depth grows with the depth of the tree, and elements that exist only in the visual tree,
    /// such as template parts, are never reached.
    /// </summary>
    private static void ApplyTranslations(DependencyObject parent, ref TranslationTable a)
    {
        // Only ContentControl elements whose Content is a string are touched. Text found in the
        // table is replaced, and text not found is left exactly as it was. Other elements, such as
        // those with non-string content, are skipped, but their children are still visited.
        if (parent is System.Windows.Controls.ContentControl { Content: string text } c && a.translations.TryGetValue(text, out var translated)) c.Content = translated;
        // OfType drops children that are not DependencyObject, such as plain string content. The
        // state is passed down by ref, so every level of the walk uses the same translations
        // table.
        foreach (var child in System.Windows.LogicalTreeHelper.GetChildren(parent).OfType<DependencyObject>()) ApplyTranslations(child, ref a);
    }

    /// <summary>
    /// Describes one file operation. ExpectedSize is null when the size is not checked.
    /// BuildArguments takes two strings and returns the argument list for Engine, which defaults to
    /// lanvivio.exe.
    /// </summary>
    private sealed record FileOperation(string Name, bool SaveFile, bool Dangerous, long? ExpectedSize, string DefaultName, string DialogTitle, Func<string, string, string[]> BuildArguments, string Engine = "lanvivio.exe");

    /// <summary>
    /// Sends every line to AppendLog with the same fixed first argument, so callers supply only the
    /// message text.
    /// </summary>
    private void LogLine(string line) => AppendLog(StringTable.wf(), line);
}
