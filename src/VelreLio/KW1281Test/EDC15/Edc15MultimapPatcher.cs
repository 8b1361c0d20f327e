using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using static System.Convert;

namespace VelreLio.KW1281Test.EDC15;

public static class Edc15MultimapPatcher
{
    /// <summary>
    /// Every accepted image must be exactly this size, 524288 bytes.
    /// </summary>
    public const int ImageSize = 512 * 1024;
    public const string SupportedEcu = "038906019KC";
    public const string SupportedSoftware = "4896";

    internal const string OriginalSha256 = "5A36074B61CCC9A08DD539A68722B8B700CA74993CBBE5D4CBAA3C86DC15721D";
    internal const string OriginalMultimapSha256 = "E64F86B477AE92D98F58436B42F0AF6604B6D38481E0E17C0165D85E2C64D7B4";
    internal const string ConfirmedStage1Sha256 = "AED5702E9857131C022FA83AFFA1C502C6E8B3869B8D750E1FDA4AF1DE02FEC4";
    internal const string ConfirmedStage1MultimapSha256 = "650C53B9D5D09DB818CD066C4D90F8279EA06AFC9E4B576E860BE3E5FD86F874";
    /// <summary>
    /// These are the three 64 KiB code banks. Index order matches `OutputCodeblockIds`.
    /// </summary>
    private static readonly int[] BankStarts = [0x4c000, 0x5c000, 0x6c000];
    private const string OriginalCommonSha256 = "A5FCC1E56DA61D0F09E052D133E429D7BB8DE62E80EEFA2B7ECFAED8C034ADB6";
    private const string PatchedCommonSha256 = "2D82C08C7CDACE67315759EFB982684E9A93AB6A8EE8748D59A6592E3A00E11A";
    private const int CommonEnd = 0x4c000;
    private static readonly int[] Legacy012BankStarts = [0x58000, 0x64000, 0x70000];
    /// <summary>
    /// This is the byte sequence every bank's software-number slot must start with.
    /// </summary>
    private static readonly byte[] SlotSignature = FromHexString("D2FEFEFFFFFFFFFFFFFFFF0000000000CC");
    private const int BankSize = 64 * 1024;
    private const int CodeblockPointerRelative = 0x5002;
    private const string Original012HeSha256 = "6813FE3B2B17D0BA09AFF079A2DC8347B47DCCCFF8D198970089FBA96BF4761F";
    private const string Pedal012HeMultimapSha256 = "DEBF3394917066CA4139C4A1B3F77B7DEFFA3CF1C66B6255C678E26B4C8E9DC1";
    private const string Pedal012HeCommonSha256 = "131BFDD93D90E02B812A8CA8085BAF6140EA3330BEF9FCF0CA42ED9D8C598CAE";
    private const string Cruise012HeMultimapSha256 = "F5A13C546191299F17C9D234F972B298164FF5D440B2A444A1D822FAB34B038A";
    private const string Cruise012HeCommonSha256 = "CA9797647E6D261F71BCB9B81C6F838DDE7DAB10E7C796F580B796466BEEB396";
    private const string OldM2813ClutchSha256 = "72157E6EA63CF9C59C199F85161FC621D3D88196F825E1CE89329F81A800357D";
    private const string OldLc5100ClutchSha256 = "0D279F95A8696F50F82AA3877ECEFC4AFD9CA6A9175344CCDC2C441F323C7438";
    private static readonly ChecksumState Seed = new(0x8631, 0xefcd);
    private static readonly Edc15MultimapProfile[] Profiles = ParseProfiles();
    private static readonly (int Start, int End)[] Coding1ZeroRanges =
    [
        (0x6D21A, 0x6D23A), (0x6D23C, 0x6D24A), (0x6D24C, 0x6D25A), (0x6D25C, 0x6D26A), (0x6D26C, 0x6D26D),
        (0x6D26E, 0x6D27A), (0x6D27E, 0x6D27F), (0x6D280, 0x6D28A), (0x6D28E, 0x6D28F), (0x6D290, 0x6D29A),
        (0x6D29E, 0x6D29F), (0x6D2A0, 0x6D2AA), (0x6D2AE, 0x6D2AF), (0x6D2B0, 0x6D2BA), (0x6D2C0, 0x6D2CA),
        (0x6D2D0, 0x6D2D1), (0x6D2D2, 0x6D2D3), (0x6D2D4, 0x6D2DA), (0x6D45E, 0x6D466), (0x6D470, 0x6D478),
        (0x6D482, 0x6D48E), (0x6D494, 0x6D4CE), (0x6D4CF, 0x6D4EE), (0x6D58C, 0x6D5FC), (0x6D5FD, 0x6D61C),
        (0x6D936, 0x6D958), (0x6D95E, 0x6D980), (0x6D986, 0x6D9A8), (0x6DC78, 0x6DD3C), (0x6DD3D, 0x6DD4C),
        (0x6DD4D, 0x6DE18)
    ];
    private static readonly byte[] ClutchCruiseSelector =
        Convert.FromBase64String("uRECzr4p/8Aj0Ok/BKkAzb4p/6skCsWBPCv/HR2FMx//iRrD9/+JHCvD9/8n0kYqHhcHqwCDPE8twZknlZkzJvZEaCvkqRgdCuOeBLwlhQSoYikNcDOtYt+RIeJsqI2RVAbWiQQModVmgncBAAAAAAAA");
    private static readonly byte[] BrakeAcceleratorSelector =
        Convert.FromBase64String("uRECzr4p/8B94ED8lukAxr4p/wrz9/7YgQY21z2+K//6AXwYZhjWw/eVZg5OjGbC95WODo1mwveRVgYOjmbBQAA9nOaR9OKRBqkKTqLShqXL12zVKCwsLA==");

    private readonly record struct ChecksumState(ushort R1, ushort R6);

    private enum ChecksumModel
    {
        ClosedCommon,
        EmbeddedCorrection,
        Legacy012ClosedCommon
    }

    private sealed record Edc15MultimapProfile(
        string Ecu,
        string Software,
        string SourceCommonSha256,
        string PatchedCommonSha256,
        string TailSha256,
        int HookOffset,
        ChecksumModel ChecksumModel,
        SourceBank[] SourceBanks,
        int TemplateBankStart,
        int IdentityRelativeOffset,
        int SoftwareRelativeOffset,
        ushort[] OutputCodeblockIds,
        int CodeblockIdRelative,
        bool VehicleConfirmed = false,
        bool UseConfirmed4896Patch = false,
        bool UseExact012Patch = false,
        string? LegacyCommonGapSha256 = null,
        bool PreserveExistingBanks = false,
        string? ExactSourceSha256 = null,
        string? ClutchOutputSha256 = null,
        string? BrakeOutputSha256 = null)
    {
        public string Name => $"{Ecu}_{Software}";
    }

    private readonly record struct SourceBank(int Start, ushort Id, int? SoftwareRelativeOffset = null);

    public static IReadOnlyList<Edc15MultimapProfileInfo> SupportedProfiles =>
        Profiles.Select(profile => new Edc15MultimapProfileInfo(profile.Ecu, profile.Software, profile.VehicleConfirmed)).ToArray();

    /// <summary>Exposes the wrapper logic on any untrusted image without choosing a hook patch.</summary>
    public static Edc15MultimapSignalInfo AnalyzeControlSignals(byte[] image)
    {
        ArgumentNullException.ThrowIfNull(image);
        return Edc15MultimapSignalAnalyzer.Analyze(image);
    }

    public static bool TryReadFlashIdentity(byte[] image, out string ecu, out string software)
    {
        ArgumentNullException.ThrowIfNull(image);

        // The whole image is decoded as ASCII, one character per byte, so match positions line up
        // with byte offsets. Non-ASCII bytes decode as `?` and cannot form digits.
        var identityText = Encoding.ASCII.GetString(image);
        // Collects every distinct ECU and 4-digit software pair. The lookbehind stops a match
        // starting inside a longer digit run. More than one distinct pair counts as
        // unidentifiable.
        var identities = Regex.Matches(
                identityText,
                @"(?<!\d)(?<ecu>03[8-9]906(?:01[0-8]|02[4-9]|03[2-7]|04[0-8]|05[6-9]|060|06[1-6]))(?<software>\d{4})",
                RegexOptions.CultureInvariant)
            .Select(match => new
            {
                Ecu = match.Groups["ecu"].Value.ToUpperInvariant(),
                Software = match.Groups["software"].Value
            })
            .Distinct()
            .ToArray();

        if (identities.Length == 1)
        {
            ecu = identities[0].Ecu;
            software = identities[0].Software;
            return true;
        }

        // Used only when no pair with 4 digits exists. It accepts 1-3 non-NUL characters after
        // whitespace as the software field, so the result may not be numeric.
        if (identities.Length == 0)
        {
            var match = Regex.Match(
                identityText,
                @"(?<ecu>038906(?:01[0-8]|02[4-9]|03[2-7]|04[0-8]|05[6-9]|060|06[1-6]))\s+(?<software>[^\x00]{1,3})",
                RegexOptions.CultureInvariant);
            if (match.Success)
            {
                ecu = match.Groups["ecu"].Value.ToUpperInvariant();
                software = match.Groups["software"].Value;
                return true;
            }
        }

        ecu = "";
        software = "";
        return false;
    }

    private static bool IsLegacy012(Edc15MultimapProfile profile) =>
        profile.ChecksumModel == ChecksumModel.Legacy012ClosedCommon;

    private static int[] BanksFor(Edc15MultimapProfile profile) =>
        IsLegacy012(profile) ? Legacy012BankStarts : BankStarts;

    private static int BankSizeFor(Edc15MultimapProfile profile) => IsLegacy012(profile) ? 0xC000 : BankSize;

    private static int CommonChecksumEndFor(Edc15MultimapProfile profile) =>
        IsLegacy012(profile) ? 0x58000 : CommonEnd;

    private static Edc15MultimapProfile[] ParseProfiles()
    {
        var responsibleProfiles = SourceManifest.ParseLines(
                Edc15ProfileManifest.LinesForFamily(Edc15EcuFamily.Edc15V).ToArray())
            .Select(ParseProfile)
            .ToArray();
        // The manifest counts are fixed. A generator change that adds or drops profiles fails at
        // type initialisation instead of silently changing what is supported.
        if (responsibleProfiles.Length != 124)
        {
            throw new InvalidDataException(
                $"Generated EDC15V profile manifest contains {responsibleProfiles.Length}, expected 124.");
        }
        var previousFamilyProfiles = SourceManifest.ParseLines(
                Edc15ProfileManifest.LinesForFamily(Edc15EcuFamily.Edc15P).ToArray())
            .Select(ParseProfile)
            .ToArray();
        if (previousFamilyProfiles.Length != 25)
        {
            throw new InvalidDataException("Generated EDC15P profile manifest is malformed.");
        }
        var legacy012Profiles = SourceManifest.ParseLines(
                Edc15ProfileManifest.LinesForFamily(Edc15EcuFamily.Edc15Legacy012).ToArray())
            .Select(ParseProfile)
            .ToArray();
        if (legacy012Profiles.Length != 7 || legacy012Profiles.Any(profile => !IsLegacy012(profile)))
        {
            throw new InvalidDataException("Generated EDC15 legacy profile manifest has an unexpected layout.");
        }
        Edc15MultimapProfile[] profiles =
        [
            ..responsibleProfiles,
            ..previousFamilyProfiles,
            ..legacy012Profiles,
            new Edc15MultimapProfile("038906030AH", "3360", "A5FCC1E56DA61D0F09E052D133E429D7BB8DE62E80EEFA2B7ECFAED8C034ADB6", "2D82C08C7CDACE67315759EFB982684E9A93AB6A8EE8748D59A6592E3A00E11A", "EAD4C9ADCBF57BCB7A8BE6685A3D13FBEE1234493123B80D8B088B6D6568314C", 0x14784, ChecksumModel.EmbeddedCorrection,
                [new(0x4C000, 5, null), new(0x6C000, 2, null)], 0x4c000, 0x759C, 0x75B9, [5, 6, 2], 0x5ce6, VehicleConfirmed: false, PreserveExistingBanks: true,
                ExactSourceSha256: "682E6750DF00B8E81AD9254AB94BA0305837624B2701EC65C8CB9F329280241F",
                ClutchOutputSha256: "C4F385D843B40B19CB6A3E12B70979A644D82797BF77E9C416E266EF1D4C697B",
                BrakeOutputSha256: "CF124259B9E1BF70BC56395A24DB937A45AF14AEC2EEAB64885AC851A287618E"),
            new Edc15MultimapProfile("038906012AL", "2068", "127D4D8D6E1F71697B2D0E06D27FB36EE4041EF015EEAE503F6B400106ADD1D9", "24BAE389B1EA7F989DE73AC5698DE8E863D629BEA726B6F615442E655A87AFE9", "09315E5F0F1FA8939099824ADABCA2FC0BCA56E6E45CEDA3FCE2B87FC24CAA32", 0x14784, ChecksumModel.ClosedCommon,
                [new(0x6C000, 2, null)], 0x6c000, 0x7978, 0x7995, [3, 4, 2], 0x5C58, UseExact012Patch: true),
            new Edc15MultimapProfile("038906012AQ", "1234", "B417D4CF8C84F1A916E4016F9BBE0D573DEEA2C097174F3DE92AC985B914E5DA", "8416366405001A780DD11405A979A009ACD79A265B0F84FAD16DA0377CCA42F8", "E9B027B75934651B70E4946F652B890F270024F5C35A92CE83684A574AB17798", 0x6CD2, ChecksumModel.ClosedCommon,
                [new(0x6c000, 2, null)], 0x6c000, 0x755A, 0x7577, [3, 4, 2], 0x5B08)
        ];
        // Source and patched common hashes must each be unique across all profiles, because
        // `Patch` picks the first profile whose identity and common hash match.
        if (profiles.Select(profile => profile.SourceCommonSha256).Distinct(StringComparer.OrdinalIgnoreCase).Count()
            != profiles.Length)
        {
            throw new InvalidDataException("Generated EDC15 profile manifests contain duplicate source common hashes.");
        }
        if (profiles.Select(profile => profile.PatchedCommonSha256).Distinct(StringComparer.OrdinalIgnoreCase).Count()
            != profiles.Length)
        {
            throw new InvalidDataException("Generated EDC15 profile manifests contain duplicate patched common hashes.");
        }
        return profiles;
    }

    private static Edc15MultimapProfile ParseProfile(string line)
    {
        var fields = line.Split('|');
        // Legacy lines carry a fifteenth field holding the gap hash; all other models have exactly
        // 14 fields. The length test on field 6 comes first so the comparison cannot index past a
        // short line.
        if (fields.Length < 7 || fields.Length != (fields[6] == "legacy012-closed-common" ? 15 : 14))
        {
            throw new InvalidDataException("Malformed EDC15 multimap profile.");
        }

        var sourceBanks = fields[7].Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(value =>
            {
                var bank = value.Split(':');
                if (bank.Length is not (2 or 3))
                {
                    throw new InvalidDataException("Malformed EDC15 source bank.");
                }
                int? softwareOffset = bank.Length == 3
                    ? int.Parse(bank[2], NumberStyles.HexNumber, CultureInfo.InvariantCulture)
                    : null;
                // The pattern test is false for a null offset, so banks without a third field skip
                // the range check.
                if (softwareOffset is < 0x4000 or > 0xfffc)
                {
                    throw new InvalidDataException("EDC15 source bank software offset is out of range.");
                }
                return new SourceBank(
                    int.Parse(bank[0], NumberStyles.HexNumber, CultureInfo.InvariantCulture),
                    ushort.Parse(bank[1], NumberStyles.Integer, CultureInfo.InvariantCulture),
                    softwareOffset);
            })
            .ToArray();
        var outputIds = fields[12].Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(value => ushort.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture))
            .ToArray();
        var codeblockIdRelative = int.Parse(fields[11], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        var isLegacy012 = fields[6] == "legacy012-closed-common";
        var expectedBanks = isLegacy012 ? Legacy012BankStarts : BankStarts;
        // A bank layout is accepted only if the source banks are non-empty, unique, and at known
        // starts for the model, include the template bank, and supply exactly three distinct
        // output ids. The id word must also fit inside the bank's upper part, past `0x4000` and at
        // least 2 bytes before the bank end.
        if (sourceBanks.Length == 0
            || sourceBanks.Any(bank => !expectedBanks.Contains(bank.Start))
            || sourceBanks.Select(bank => bank.Start).Distinct().Count() != sourceBanks.Length
            || !sourceBanks.Any(bank => bank.Start == int.Parse(fields[8], NumberStyles.HexNumber, CultureInfo.InvariantCulture))
            || outputIds.Length != BankStarts.Length || outputIds.Distinct().Count() != BankStarts.Length
            || codeblockIdRelative < 0x4000 || codeblockIdRelative > (isLegacy012 ? 0xC000 : BankSize) - 2
            || (isLegacy012 && (fields[14].Length != 64 || !fields[14].All(Uri.IsHexDigit))))
        {
            throw new InvalidDataException("Malformed EDC15 bank layout.");
        }
        var useConfirmed = fields[13] == "true";
        return new Edc15MultimapProfile(
            fields[0], fields[1], fields[2], fields[3], fields[4],
            int.Parse(fields[5], NumberStyles.HexNumber, CultureInfo.InvariantCulture), fields[6] switch
            {
                "common-closing-word" => ChecksumModel.ClosedCommon,
                "legacy012-closed-common" => ChecksumModel.Legacy012ClosedCommon,
                _ => ChecksumModel.EmbeddedCorrection
            },
            sourceBanks,
            int.Parse(fields[8], NumberStyles.HexNumber, CultureInfo.InvariantCulture),
            int.Parse(fields[9], NumberStyles.HexNumber, CultureInfo.InvariantCulture),
            int.Parse(fields[10], NumberStyles.HexNumber, CultureInfo.InvariantCulture),
            outputIds, codeblockIdRelative, useConfirmed, useConfirmed, false,
            LegacyCommonGapSha256: fields.Length == 15 ? fields[14] : null);
    }

    public static Edc15MultimapResult PatchFile(string sourceFilename, string outputFilename, Action<string>? log = null) =>
        PatchFile(sourceFilename, outputFilename, Edc15MultimapControl.ClutchCruise, log);

    public static Edc15MultimapResult PatchFile(
        string sourceFilename,
        string outputFilename,
        Edc15MultimapControl control,
        Action<string>? log = null)
    {
        // Paths are made absolute first so the equality and existence checks compare the same
        // names the writes will use.
        var source = Path.GetFullPath(sourceFilename);
        var output = Path.GetFullPath(outputFilename);
        if (!File.Exists(source)) throw new FileNotFoundException("Input file does not exist.", source);
        // Input and output are compared case-insensitively, so on a case-sensitive file system two
        // names differing only in case are still refused.
        if (PathsEqual(source, output)) throw new InvalidOperationException("Input and output paths must differ; the original is not overwritten.");
        if (File.Exists(output)) throw new IOException($"Output file already exists: {output}");

        // File-system failure is independent of image content. Still validate first so no output file
        // is created for an unsupported image.
        var result = Patch(File.ReadAllBytes(source), control, log);
        var created = false;
        try
        {
            // `CreateNew` fails if the output appeared after the existence check above, so an
            // existing file is never overwritten.
            using var stream = new FileStream(output, FileMode.CreateNew, FileAccess.Write, FileShare.None);
            created = true;
            stream.Write(result.Image);
            stream.Flush(flushToDisk: true);
        }
        catch
        {
            // A partly written output is removed on any write failure; a file this call did not
            // create is left alone. A failure to delete is swallowed so the original exception is
            // the one rethrown.
            try { if (created && File.Exists(output)) File.Delete(output); }
            catch { }
            throw;
        }
        // For an already patched input, `result.Image` is a copy of the input, so the output
        // equals the source file.
        log?.Invoke((result.AlreadyPatched ? "Already patched; wrote canonical copy to " : "Wrote ") + output);
        return result with { OutputPath = output };
    }

    public static Edc15MultimapResult Patch(byte[] input, Action<string>? log = null)
        => Patch(input, Edc15MultimapControl.ClutchCruise, log);

    public static Edc15MultimapResult Patch(byte[] input, Edc15MultimapControl control, Action<string>? log = null)
    {
        ArgumentNullException.ThrowIfNull(input);
        // The size check comes first, so every fixed offset used later is in range.
        if (input.Length != ImageSize)
        {
            throw new InvalidDataException($"Expected a {ImageSize}-byte EDC15V image; got {input.Length} bytes.");
        }
        // The full-image hash is taken before any identity parsing so every rejection message can
        // report it.
        var sourceHash = Sha256(input);
        var commonHash = Sha256(input.AsSpan(0, CommonEnd));
        if (!TryReadFlashIdentity(input, out var detectedEcu, out var detectedSoftware))
        {
            throw Unsupported(input, sourceHash,
                "missing a recognizable EDC16/EDC15V ECU and software number");
        }
        // A profile matches only when the ECU, the software number, and the hash of the first
        // `CommonEnd` bytes all agree. The hash test keeps different stock images with the same
        // identity from sharing a profile.
        var profile = Profiles.FirstOrDefault(candidate =>
            candidate.Ecu.Equals(detectedEcu, StringComparison.OrdinalIgnoreCase)
            && candidate.Software.Equals(detectedSoftware, StringComparison.OrdinalIgnoreCase)
            && commonHash.Equals(candidate.SourceCommonSha256, StringComparison.OrdinalIgnoreCase));
        Edc15MultimapControl? alreadyPatchedControl = null;
        // When no stock profile matches, the image may already carry a multimap. That case is
        // resolved before any error is raised.
        if (profile is null)
        {
            (profile, alreadyPatchedControl) = FindActiveProfile(input, detectedEcu, detectedSoftware);
        }
        if (profile is null)
        {
            if (detectedEcu == "038906030AH" && detectedSoftware == "3360" && sourceHash == OriginalSha256)
            {
                throw new InvalidDataException(
                    "038906030AH software 3360 stock SHA is confirmed, but its EDC15V profile is not implemented.");
            }
            if (detectedEcu == SupportedEcu && detectedSoftware == SupportedSoftware && commonHash == OriginalCommonSha256)
            {
                throw new InvalidDataException(
                    "038906019KC is not the independently confirmed source full-image SHA. With its patched common area, suppliers checksum model, and selector hook, this profile could be added as a fifth EDC15V profile.");
            }
            throw Unsupported(input, sourceHash,
                "unsupported EDC15 strategy set; supported: {EcuA_SoftwareB, EcuC_SoftwareD}");
        }

        if (alreadyPatchedControl is { } activeControl)
        {
            ValidatePatched(input, profile, activeControl);
            // An image patched for one control set cannot be turned into the other, because the
            // selector and common area would both have to be rebuilt from the stock image.
            if (activeControl != control)
            {
                throw new InvalidOperationException(
                    $"{profile.Name} is already patched for the {ControlName(activeControl)} controller set; "
                    + $"cannot produce the requested {ControlName(control)} controller set without using the source image.");
            }
            log?.Invoke($"{profile.Name} already carries the requested {ControlName(control)} controller set.");
            // Source and output hashes are the same because nothing is rewritten.
            return new Edc15MultimapResult(
                (byte[])input.Clone(), sourceHash, sourceHash, profile.Ecu, profile.Software,
                AlreadyPatched: true, OutputPath: null, Control: control,
                VehicleConfirmed: IsVehicleConfirmed(profile, control));
        }
        ValidateSource(input, sourceHash, commonHash, profile);
        // Signal addresses are read from the unmodified source. `ValidateFinalProfile` reads them
        // again from the output, so the patch must not disturb the code the analyzer searches.
        var signals = Edc15MultimapSignalAnalyzer.Analyze(input);
        var selector = SelectorFor(profile, control, signals, input);
        log?.Invoke($"{profile.Name} source validation succeeded");
        log?.Invoke(IsVehicleConfirmed(profile, control)
            ? "Vehicle-confirmed EDC15V reduced-cylinder map; DTC 18094 observed on refit."
            : "Synthetic EDC15V reduced-cylinder multimap; vehicle result is not claimed.");
        log?.Invoke($"Signal validation succeeded; selected the {ControlName(control)} controller set.");

        // All later writes go to this copy, so `input` stays available for the byte-for-byte
        // comparisons in the final validation.
        var output = (byte[])input.Clone(); // Every non-target source byte is deliberately preserved.
        var bankStarts = BanksFor(profile);
        // The template is copied out before the loop because the template bank may itself be among
        // the banks being overwritten.
        var template = input.AsSpan(profile.TemplateBankStart, BankSizeFor(profile)).ToArray();
        // Each target bank receives a copy of the template bank, then its own codeblock id from
        // `OutputCodeblockIds`, in bank order. With `PreserveExistingBanks`, source banks keep
        // their bytes and only get a new id.
        for (var index = 0; index < bankStarts.Length; index++)
        {
            if (!profile.PreserveExistingBanks || !profile.SourceBanks.Any(bank => bank.Start == bankStarts[index]))
            {
                template.CopyTo(output, bankStarts[index]);
            }
            WriteWord(output, bankStarts[index] + profile.CodeblockIdRelative,
                profile.OutputCodeblockIds[index]);
        }
        // The pinned 4896 path applies only to clutch+cruise. Brake+accelerator on such a profile
        // falls through to the generic hook path.
        var confirmed4896 = profile.UseConfirmed4896Patch && control == Edc15MultimapControl.ClutchCruise;
        // These ranges are cleared only when the source is not the pinned stock image, so both
        // accepted sources converge on the same common area before checksums are repaired.
        if (confirmed4896 && sourceHash != OriginalSha256)
        {
            foreach (var range in Coding1ZeroRanges)
            {
                Array.Clear(output, range.Start, range.End - range.Start);
            }
        }
        if (confirmed4896)
        {
            // Checksums are repaired before the common patch here. The final common area is pinned
            // by `PatchedCommonSha256`, which includes the bytes written by
            // `ApplyConfirmedCommonPatch` over the checksum words at `0x13FFC` and `0x4BFFC`.
            RepairStockChecksums(output, profile);
            ValidateStockChecksums(output, bankStarts, profile);
        }
        if (confirmed4896)
        {
            ApplyConfirmedCommonPatch(output, selector);
            ValidateFinal4896(input, output, sourceHash);
        }
        else if (profile.UseExact012Patch)
        {
            // The common patch must precede repair so the repaired checksums cover the patched
            // bytes.
            Apply012CommonPatch(output, selector);
            RepairStockChecksums(output, profile);
            // Closes the front block `0x10000..0x14000` a second time, from an all-zero state onto
            // `Seed`, because `RepairStockChecksums` for this model does not touch it and the
            // patch changed bytes inside it.
            WriteClosedChecksum(output, BankSize, 0x14_000, new(), Seed);
            ValidateStockChecksums(output, bankStarts, profile);
            ValidateFinalProfile(output, sourceHash, profile, control);
        }
        else
        {
            // The hook and selector go in before repair, so the checksum words include them.
            // Repair after validation, not before, would leave the image failing its own checks.
            ApplySelector(output, profile.HookOffset, selector);
            RepairStockChecksums(output, profile);
            ValidateStockChecksums(output, bankStarts, profile);
            ValidateFinalProfile(output, sourceHash, profile, control);
        }
        var outputHash = Sha256(output);

        log?.Invoke($"{profile.Name} patch validation succeeded for the {ControlName(control)} controller set.");
        return new Edc15MultimapResult(output, sourceHash, outputHash, profile.Ecu, profile.Software,
            AlreadyPatched: false, OutputPath: null, Control: control,
            VehicleConfirmed: IsVehicleConfirmed(profile, control));
    }

    public static bool TryResolveSupportedController(
        string controllerIdentification, out Edc15MultimapProfileInfo? profileInfo)
    {
        ArgumentNullException.ThrowIfNull(controllerIdentification);
        var profile = Profiles.FirstOrDefault(candidate =>
            controllerIdentification.Contains(candidate.Ecu, StringComparison.OrdinalIgnoreCase)
            && Regex.IsMatch(controllerIdentification,
                @"(?<![A-Z0-9])" + Regex.Escape(candidate.Software) + @"(?![A-Z0-9])",
                RegexOptions.CultureInvariant));
        profileInfo = profile is null ? null : new Edc15MultimapProfileInfo(profile.Ecu, profile.Software, profile.VehicleConfirmed);
        return profile is not null;
    }

    private static void ValidateSource(byte[] input, string sourceHash, string commonHash, Edc15MultimapProfile profile)
    {
        if (!commonHash.Equals(profile.SourceCommonSha256, StringComparison.OrdinalIgnoreCase))
        {
            throw Unsupported(input, sourceHash, "patchable-common SHA-256 is not recognized for " + profile.Name);
        }
        if (Sha256(input.AsSpan(0x7c000, 0x4000)) != profile.TailSha256)
        {
            throw Unsupported(input, sourceHash, "tail SHA-256 is not recognized for " + profile.Name);
        }
        ValidateLegacy012CommonGap(input, profile);
        var bankStarts = BanksFor(profile);
        for (var index = 0; index < bankStarts.Length; index++)
        {
            var bank = bankStarts[index];
            var sourceBank = profile.SourceBanks.FirstOrDefault(item => item.Start == bank);
            // `SourceBank` is a record struct, so `default` (start 0) means no source bank is
            // listed at this address.
            if (sourceBank != default)
            {
                ValidateIdentityAtBank(input, bank, profile, sourceBank.SoftwareRelativeOffset);
                ValidateCodeblockPointer(input, bank, profile);
                if (ReadWord(input, bank + profile.CodeblockIdRelative) != sourceBank.Id)
                {
                    throw new InvalidDataException(
                        $"{profile.Name} source is not the supported multi-codeblock stock; bank 0x{bank:X5} is not codeblock {sourceBank.Id}.");
                }
            }
            else if (!IsEmptyBank(input.AsSpan(bank, BankSizeFor(profile))))
            {
                throw new InvalidDataException(
                    $"{profile.Name} source is not the supported multi-codeblock stock; bank 0x{bank:X5} is neither its expected identity nor empty.");
            }
        }
        // Stock checksums are verified only over the banks that exist in the source, because the
        // other banks must be empty and carry no valid checksum.
        ValidateStockChecksums(input, profile.SourceBanks.Select(item => item.Start), profile);
        // Some profiles also pin the whole source image, not just its common area and tail.
        if (profile.ExactSourceSha256 is not null
            && !sourceHash.Equals(profile.ExactSourceSha256, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidDataException($"{profile.Name} full-source SHA-256 differs from the pinned confirmed stock image.");
        }
    }

    private static void ValidatePatched(byte[] image, Edc15MultimapProfile profile, Edc15MultimapControl control)
    {
        if (Sha256(image.AsSpan(0x7c000, 0x4000)) != profile.TailSha256)
        {
            throw new InvalidDataException($"{profile.Name} patched image does not carry the expected tail SHA-256.");
        }
        ValidateLegacy012CommonGap(image, profile);
        var bankStarts = BanksFor(profile);
        for (var index = 0; index < bankStarts.Length; index++)
        {
            var bank = bankStarts[index];
            ValidateIdentityAtBank(image, bank, profile);
            ValidateCodeblockPointer(image, bank, profile);
            if (ReadWord(image, bank + profile.CodeblockIdRelative) != profile.OutputCodeblockIds[index])
            {
                throw new InvalidDataException($"{profile.Name} multimap selector codeblock ids are not the expected permutation.");
            }
        }
        // The expected selector is rebuilt from the image itself, since addresses patched into it
        // depend on signal locations found in that image.
        var selector = SelectorFor(profile, control, Edc15MultimapSignalAnalyzer.Analyze(image), image);
        if (profile.UseConfirmed4896Patch && control == Edc15MultimapControl.ClutchCruise)
        {
            Require(image.AsSpan(0x14784, 4).SequenceEqual(FromHexString("D2FEFEFF")),
                "confirmed Stage 1 common selector is not patched");
            Require(image.AsSpan(0x1a000, selector.Length).SequenceEqual(selector),
                "confirmed Stage 1 catch-up selector is not patched");
            ValidateBankChecksums(image, bankStarts);
        }
        else
        {
            Require(image.AsSpan(profile.HookOffset, 4).SequenceEqual(FromHexString("D2FEFEFF")),
                $"{profile.Name} selector hook is not patched");
            Require(image.AsSpan(0x1a000, selector.Length).SequenceEqual(selector),
                $"{profile.Name} selector copy is not present");
            ValidateStockChecksums(image, bankStarts, profile);
        }
        // Only profiles with a known patched common hash are held to it; for the rest this check
        // is skipped.
        if (ExpectedPatchedCommon(profile, control) is { } expectedCommon)
        {
            Require(Sha256(image.AsSpan(0, CommonEnd)) == expectedCommon,
                $"{profile.Name} common area is not the expected pair for {ControlName(control)}");
        }
        if ((control == Edc15MultimapControl.ClutchCruise ? profile.ClutchOutputSha256 : profile.BrakeOutputSha256)
            is { } expectedOutput)
        {
            Require(Sha256(image) == expectedOutput,
                $"{profile.Name} full image is not the pinned canonical output for {ControlName(control)}");
        }
    }

    /// <summary>
    /// Tries every control set against every profile with the detected identity. The first
    /// combination that fully passes `ValidatePatched` wins. Cheap tail, hook, and selector
    /// comparisons filter candidates before the full validation.
    /// </summary>
    private static (Edc15MultimapProfile? Profile, Edc15MultimapControl? ActiveControl) FindActiveProfile(
        byte[] image,
        string detectedEcu,
        string detectedSoftware)
    {
        Edc15MultimapSignalInfo signals;
        // An analyzer failure means the image cannot be a recognised patched image, so the result
        // is "no profile" rather than an error.
        try { signals = Edc15MultimapSignalAnalyzer.Analyze(image); }
        catch (InvalidDataException) { return (null, null); }
        foreach (Edc15MultimapControl candidateControl in Enum.GetValues<Edc15MultimapControl>())
        foreach (var profile in Profiles)
        {
            if (!profile.Ecu.Equals(detectedEcu, StringComparison.OrdinalIgnoreCase)
                || !profile.Software.Equals(detectedSoftware, StringComparison.OrdinalIgnoreCase)) continue;
            if (Sha256(image.AsSpan(0x7c000, 0x4000)) != profile.TailSha256
                || !image.AsSpan(profile.HookOffset, 4).SequenceEqual(FromHexString("D2FEFEFF")))
            {
                continue;
            }
            try
            {
                // A selector that can't be built for this candidate rules it out like a mismatch.
                var expectedSelector = SelectorFor(profile, candidateControl, signals, image);
                if (!image.AsSpan(0x1a000, expectedSelector.Length).SequenceEqual(expectedSelector)) continue;
                ValidatePatched(image, profile, candidateControl);
                return (profile, candidateControl);
            }
            catch (InvalidDataException)
            {
            }
        }
        return (null, null);
    }

    private static void ValidateIdentityAtBank(
        byte[] image,
        int bankStart,
        Edc15MultimapProfile profile,
        int? softwareRelativeOffset = null)
    {
        // The software-number slot signature sits at the bank start for legacy banks and at
        // `+0x4000` otherwise.
        var signatureStart = bankStart + (IsLegacy012(profile) ? 0 : 0x4000);
        if (!image.AsSpan(signatureStart, SlotSignature.Length).SequenceEqual(SlotSignature))
        {
            throw new InvalidDataException("A multimap source bank is missing its EDC15 software-number slot.");
        }
        var ecu = Encoding.ASCII.GetString(image, bankStart + profile.IdentityRelativeOffset, profile.Ecu.Length);
        var software = Encoding.ASCII.GetString(image,
            bankStart + (softwareRelativeOffset ?? profile.SoftwareRelativeOffset), profile.Software.Length);
        if (!ecu.Equals(profile.Ecu, StringComparison.Ordinal)
            || !software.Equals(profile.Software, StringComparison.Ordinal))
        {
            throw new InvalidDataException(
                $"{profile.Name} source is not the supported multi-codeblock stock; its software number does not match the expected ECU.");
        }
    }

    private static void ValidateCodeblockPointer(byte[] image, int bankStart, Edc15MultimapProfile profile)
    {
        // Legacy banks store the absolute in-bank id offset at `+0x1002`. Other banks store it at
        // `+0x5002` relative to `0x4000`, so both branches compare against the same
        // `CodeblockIdRelative`.
        if ((IsLegacy012(profile) ? ReadWord(image, bankStart + 0x1002) : 0x4000 + ReadWord(image, bankStart + CodeblockPointerRelative))
            != profile.CodeblockIdRelative)
        {
            throw new InvalidDataException("A source bank's compact codeblock header does not match its slot.");
        }
    }

    /// <summary>
    /// A bank counts as empty only if it is one of the two known bank sizes and is filled entirely
    /// with `0xC3` or entirely with `0xFF`. Mixed filler is treated as content.
    /// </summary>
    private static bool IsEmptyBank(ReadOnlySpan<byte> bank)
    {
        return bank.Length is 0xC000 or BankSize
            && (bank.IndexOfAnyExcept((byte)0xc3) < 0 || bank.IndexOfAnyExcept((byte)0xff) < 0);
    }

    /// <summary>
    /// Legacy profiles pin the bytes from `CommonEnd` up to the first legacy bank, excluding that
    /// region's 4-byte checksum at its end. This rejects images where that region holds content.
    /// </summary>
    private static void ValidateLegacy012CommonGap(byte[] image, Edc15MultimapProfile profile)
    {
        if (!IsLegacy012(profile)) return;
        var gapSha = profile.LegacyCommonGapSha256;
        // A hash of any length other than 64 fails the requirement, so a legacy profile without a
        // gap hash never validates.
        Require(gapSha is { Length: 64 }
                && Sha256(image.AsSpan(CommonEnd, 0xbffc)) == profile.LegacyCommonGapSha256,
            $"{profile.Name} contains unsupported pre-existing bank content.");
    }

    private static InvalidDataException Unsupported(byte[] image, string hash, string reason)
    {
        var identity = FindIdentity(image);
        return new InvalidDataException(
            $"Unsupported EDC15 image {identity}: {reason}. Only pinned stock images are patched; "
            + $"SHA-256 {hash}");
    }

    private static string FindIdentity(byte[] image) =>
        TryReadFlashIdentity(image, out var ecu, out var software) ? ecu + "_" + software : "unknown ECU identity";

    private static void RepairStockChecksums(byte[] image, Edc15MultimapProfile profile)
    {
        if (profile.ChecksumModel == ChecksumModel.EmbeddedCorrection)
        {
            RepairStockChecksums(image);
            return;
        }
        if (!IsLegacy012(profile))
        {
            // Bank 0 is closed from a state derived from the boot region `0..0x8000`, not from a
            // fixed seed. The same derivation appears in every repair and validation path, and all
            // of them must stay identical.
            var bootPrefix = Fold(image, 0, 0x8000, new ChecksumState());
            var bootLength = new ChecksumState(
                unchecked((ushort)(bootPrefix.R1 - 31183 & ushort.MaxValue ^ 54629)),
                unchecked((ushort)(bootPrefix.R6 - 4147 + 12426)));
            // Bank 0 is closed after the boot-derived seed is computed. The boot bytes themselves
            // are never rewritten, so the seed does not change once it is taken.
            WriteClosedChecksum(image, 0x8000, BankSize, bootLength, new ChecksumState(17713, 13648));
        }
        // The common region from `0x14000` to the model's end is closed on `Seed` starting from
        // `Seed`. Bank checksums are written afterwards and are independent of it in this model.
        WriteClosedChecksum(image, 0x14000, CommonChecksumEndFor(profile), Seed, Seed);
        foreach (var bank in BanksFor(profile))
        {
            foreach (var (start, end) in BankRanges(bank, profile))
            {
                WriteClosedChecksum(image, start, end, Seed, Seed);
            }
        }
    }

    /// <summary>
    /// Repair for the embedded-correction model. Here the common region is not closed; instead two
    /// correction words inside it record the difference between the state folded over
    /// `0x14000..0x48000` and the state after `0x48000..0x4C000`. The state after the common region
    /// then seeds every bank range, so banks must be closed after the correction words are written.
    /// </summary>
    private static void RepairStockChecksums(byte[] image)
    {
        var commonPrefix = Fold(image, 0x14000, 0x48000, Seed);
        var commonCommandBeforeCorrection = Fold(image, 0x48000, 0x4c000, commonPrefix);

        // The correction words sit at `0x11366` and `0x1136E`, which lies below `0x14000`, outside
        // the folded range. Writing them therefore does not change `commonPrefix` or the final
        // state.
        WriteWord(image, 0x11366, unchecked((ushort)(commonCommandBeforeCorrection.R1 - commonPrefix.R6)));
        WriteWord(image, 0x1136e, unchecked((ushort)(commonCommandBeforeCorrection.R6 - commonPrefix.R1)));

        var bootPrefix = Fold(image, 0, 0x8000, new ChecksumState());
        var bootLength = new ChecksumState(
            unchecked((ushort)(bootPrefix.R1 - 31183 & ushort.MaxValue ^ 54629)),
            unchecked((ushort)(bootPrefix.R6 - 4147 + 12426)));
        WriteClosedChecksum(image, 0x8000, BankSize, bootLength, new ChecksumState(17713, 13648));

        // The front block `0x10000..0x14000` is closed from an all-zero state onto `Seed`. It must
        // be closed before any fold whose initial state depends on it is verified.
        WriteClosedChecksum(image, BankSize, 0x14_000, new ChecksumState(), Seed);
        foreach (var bank in BankStarts)
        {
            foreach (var (start, end) in BankRanges(bank))
            {
                // Each bank sub-range is closed from and onto the common-area end state. Any later
                // edit to `0x14000..0x4C000` invalidates every bank checksum written here.
                WriteClosedChecksum(image, start, end, commonCommandBeforeCorrection, commonCommandBeforeCorrection);
            }
        }
    }

    private static void ValidateStockChecksums(byte[] image, IEnumerable<int> banks,
        Edc15MultimapProfile profile)
    {
        if (profile.ChecksumModel == ChecksumModel.EmbeddedCorrection)
        {
            ValidateStockChecksums(image, banks);
            return;
        }
        if (IsLegacy012(profile))
        {
            Require(image.AsSpan(0, BankSize).IndexOfAnyExcept((byte)0xc3) < 0
                    && ReadWord(image, 0x1_000c) == 0x283e && ReadWord(image, 0x1_000e) == 0x533f,
                $"{profile.Name} bank-0 closed-checksum invariant failed");
        }
        else
        {
            var bootPrefix = Irom(image, 0, 0x8000, new ChecksumState());
            var bootLength = new ChecksumState(
                unchecked((ushort)(bootPrefix.R1 - 31183 & ushort.MaxValue ^ 54629)),
                unchecked((ushort)(bootPrefix.R6 - 4147 + 12426)));
            Require(Irom(image, 0x8000, BankSize, bootLength) == new ChecksumState(17713, 13648),
                $"{profile.Name} bank-0 closed-checksum invariant failed");
        }
        Require(Irom(image, BankSize, 0x14_000, new ChecksumState()) == Seed,
            $"{profile.Name} common-front closed-checksum invariant failed");
        Require(Irom(image, 0x14000, CommonChecksumEndFor(profile), Seed) == Seed,
            $"{profile.Name} common-front closed-checksum invariant failed");
        foreach (var bank in banks)
        {
            foreach (var (start, end) in BankRanges(bank, profile))
            {
                Require(Irom(image, start, end, Seed) == Seed,
                    $"{profile.Name} bank closed-checksum invariant failed");
            }
        }
    }

    private static void ValidateStockChecksums(byte[] image, IEnumerable<int> banks)
    {
        var commonPrefix = Irom(image, 0x14000, 0x48000, Seed);
        var commonSuffix = Irom(image, 0x48000, 0x4c000, commonPrefix);
        // Checks the correction words against the stored values: the suffix state must equal the
        // prefix state with the registers crossed and the stored words added, the inverse of the
        // repair arithmetic.
        var correctedSuffix = new ChecksumState(
            unchecked((ushort)(commonPrefix.R6 + ReadWord(image, 0x11366))),
            unchecked((ushort)(commonPrefix.R1 + ReadWord(image, 0x1136e))));
        Require(commonSuffix == correctedSuffix, "35X/GAYUP-3847 common-area correction invariant failed");

        var bootPrefix = Irom(image, 0, 0x8000, new ChecksumState());
        var bootLength = new ChecksumState(
            unchecked((ushort)(bootPrefix.R1 - 31183 & ushort.MaxValue ^ 54629)),
            unchecked((ushort)(bootPrefix.R6 - 4147 + 12426)));
        Require(Irom(image, 0x8000, BankSize, bootLength) == new ChecksumState(17713, 13648),
            "35X/GAYUP-3847 bank-0 closed-checksum invariant failed");
        Require(Irom(image, BankSize, 0x14_000, new ChecksumState()) == Seed,
            "38900 common-front closed-checksum invariant failed");
        foreach (var bank in banks)
        {
            foreach (var (start, end) in BankRanges(bank))
            {
                // Banks are verified with the live common-area end state, not with `Seed`. This
                // only holds if the common region was unchanged after the banks were closed.
                Require(Irom(image, start, end, commonSuffix) == commonSuffix,
                    "35X/GAYUP-3847 bank closed-checksum invariant failed");
            }
        }
    }

    private static void ValidateBankChecksums(byte[] image, IEnumerable<int> banks)
    {
        var commonPrefix = Irom(image, 0x14000, 0x48000, Seed);
        var commonSuffix = Irom(image, 0x48000, 0x4c000, commonPrefix);
        foreach (var bank in banks)
        {
            foreach (var (start, end) in BankRanges(bank))
            {
                Require(Irom(image, start, end, commonSuffix) == commonSuffix,
                    "35X/GAYUP-3847 bank closed-checksum invariant failed");
            }
        }
    }

    private static void ApplyConfirmedCommonPatch(byte[] image, byte[] selector)
    {
        foreach (var offset in new[] { 0x113f0, 0x1146e, 0x11496, 0x1174e })
        {
            image[offset] = 0x0d;
        }
        FromHexString("82C08C7CDACE67315759EFB982684E9A93AB6A8EE8748D59A6592E3A00E11A").CopyTo(image, 0x13ffc);
        FromHexString("D2FEFEFF").CopyTo(image, 0x14784);
        selector.CopyTo(image, 0x1a000);
        FromHexString("41434B4D").CopyTo(image, 0x4c000 - 4);
    }


    private static void Apply012CommonPatch(byte[] image, byte[] selector)
    {
        foreach (var offset in new[] { 0x1142c, 0x1148e, 0x114b6, 0x117cc })
        {
            image[offset] = 0x0d;
        }
        FromHexString("D2FEFEFF").CopyTo(image, 0x14784);
        selector.CopyTo(image, 0x1a000);
    }

    /// <summary>
    /// The hook must still hold its stock bytes and the cave must be blank, so a previously
    /// modified image is not patched twice.
    /// </summary>
    private static void ApplySelector(byte[] image, int hookOffset, byte[] selector)
    {
        Require(image.AsSpan(hookOffset, 4).SequenceEqual(FromHexString("12FFFF62")),
            "source stock image does not contain the expected selector hook");
        Require(IsSelectorCaveEmpty(image, selector.Length),
            "target selector cave is not empty/patch-free");
        FromHexString("D2FEFEFF").CopyTo(image, hookOffset);
        selector.CopyTo(image, 0x1a000);
    }

    private static bool IsSelectorCaveEmpty(byte[] image, int selectorLength)
    {
        // The cave is checked to the length of the longest selector, so an image whose cave holds
        // remnants of the other control set is refused.
        var length = Math.Max(selectorLength, Math.Max(ClutchCruiseSelector.Length, BrakeAcceleratorSelector.Length));
        var cave = image.AsSpan(0x1a000, length);
        return cave.IndexOfAnyExcept((byte)0xc3) < 0 || cave.IndexOfAnyExcept((byte)0xff) < 0;
    }

    private static void ValidateFinal4896(byte[] source, byte[] output, string sourceHash)
    {
        Require(Sha256(output.AsSpan(0, CommonEnd)) == PatchedCommonSha256, "4896 common area is not ABROM");
        Require(output.AsSpan(BankStarts[0], BankSize).SequenceEqual(source.AsSpan(BankStarts[0], BankSize)),
            "4896 patch changed the first code bank's unrelated bytes");
        // The ids at `+0x5CB8` in the three banks must be 2, 3, 1 in bank order.
        Require(ReadWord(output, BankStarts[0] + 0x5cb8) == 2 && ReadWord(output, BankStarts[1] + 0x5cb8) == 3
            && ReadWord(output, BankStarts[2] + 0x5cb8) == 1, "4896 id permutation is wrong");
        var finalHash = Sha256(output);
        if (sourceHash == OriginalSha256) Require(finalHash == ConfirmedStage1Sha256, "clean-source 4896 output pair differs");
        if (sourceHash == OriginalMultimapSha256) Require(finalHash == ConfirmedStage1MultimapSha256,
            "Marelli-baked 4896 output pair differs");
    }
    private static void ValidateFinalProfile(byte[] output, string sourceHash, Edc15MultimapProfile profile, Edc15MultimapControl control)
    {
        if (ExpectedPatchedCommon(profile, control) is { } expectedCommon)
        {
            var commonHash = Sha256(output.AsSpan(0, CommonEnd));
            Require(commonHash == expectedCommon,
                $"{profile.Name} {ControlName(control)} common area differs from its pinned pair: {commonHash}");
        }
        foreach (var (bank, targetId) in BanksFor(profile).Zip(profile.OutputCodeblockIds))
        {
            ValidateIdentityAtBank(output, bank, profile);
            Require(ReadWord(output, bank + profile.CodeblockIdRelative) == targetId, "software-number bank id differs");
        }
        var selector = SelectorFor(
            profile,
            control,
            Edc15MultimapSignalAnalyzer.Analyze(output),
            output);
        Require(output.AsSpan(profile.HookOffset, 4).SequenceEqual(FromHexString("D2FEFEFF")),
            "final stock selector opcode is not the only patch change");
        Require(output.AsSpan(0x1a000, selector.Length).SequenceEqual(selector),
            "final selector bytes are not the Marelli C/D signal pair");
        if (profile.UseExact012Patch && control == Edc15MultimapControl.BrakeAccelerator && sourceHash == Original012HeSha256)
        {
            var patchedHash = Sha256(output);
            Require(patchedHash == Cruise012HeMultimapSha256,
                "012HE Marelli-baked 9ED4 multimap output is not the exact stop payload: " + patchedHash);
        }
        if ((control == Edc15MultimapControl.ClutchCruise ? profile.ClutchOutputSha256 : profile.BrakeOutputSha256)
            is { } expectedOutput)
        {
            Require(Sha256(output) == expectedOutput,
                $"{profile.Name} final full image is not the pinned canonical {ControlName(control)} output");
        }
    }

    /// <summary>
    /// Three checksum ranges per 64 KiB bank. The split at `+0x4000` and `+0x4B80` means each
    /// range's last 4 bytes, which are just below those offsets and the bank end, are checksum
    /// words.
    /// </summary>
    private static IEnumerable<(int Start, int End)> BankRanges(int bankStart)
    {
        yield return (bankStart, bankStart + 0x4000);
        yield return (bankStart + 0x4000, bankStart + 0x4b80);
        yield return (bankStart + 0x4b80, bankStart + BankSize);
    }

    /// <summary>
    /// Legacy banks are 48 KiB and use two ranges split at `+0xB80`.
    /// </summary>
    private static IEnumerable<(int Start, int End)> BankRanges(int bankStart, Edc15MultimapProfile profile)
    {
        if (!IsLegacy012(profile)) return BankRanges(bankStart);
        return
        [
            (bankStart, bankStart + 0xb80),
            (bankStart + 0xb80, bankStart + 0xc000)
        ];
    }

    /// <summary>
    /// Runs the checksum fold used for writing. Each pass reads two 32-bit groups: the first group
    /// mixes into both registers, then `i` is advanced a second time for the second group. The
    /// early break lets a range that is only 4 bytes past an 8-byte multiple end after its first
    /// half, rather than reading past `end`.
    /// </summary>
    private static ChecksumState Fold(byte[] data, int start, int end, ChecksumState initial)
    {
        var r1 = initial.R1;
        var r6 = initial.R6;

        // The loop variable is also advanced inside the body, so one iteration consumes 8 bytes,
        // not 4. `start` and `end` must stay 4-byte aligned relative to each other, or `i` never
        // equals `end` and the reads run past the range.
        for (var i = start; i < end; i += 4)
        {
            r1 ^= ReadWord(data, i);
            var count = r6 & 0x0f;
            r1 = Rol(r1, count);
            // The carry bit is taken only when a rotation actually happened. With a zero count the
            // low bit of `r1` must not leak into `r6`.
            var bit = count == 0 ? 0 : r1 & 1;
            // Operator precedence matters here: the subtraction happens first, then the mask, then
            // the XOR with the rotated `r1`. Reordering the parentheses changes every checksum
            // this class writes and verifies.
            r6 = unchecked((ushort)(r6 - ReadWord(data, i + 2) - bit & ushort.MaxValue ^ r1));
            i += 4;
            if (i == end) break;

            // The constant is added after subtracting the word, with 16-bit wraparound. For
            // example, `r1 = 0x0001` with a word of `0x0002` gives `0xFFFF + 0xDAAC = 0xDAAB`.
            r1 = unchecked((ushort)(r1 - ReadWord(data, i) + 0xdaac));
            r6 = Ror(unchecked((ushort)(r6 ^ ReadWord(data, i + 2))), r1 & 0x0f);
        }

        return new ChecksumState(r1, r6);
    }

    /// <summary>
    /// This is the verification fold, written word by word with an explicit carry, in contrast to
    /// `Fold`. Every `Require` on checksums uses this routine, while the repair paths use `Fold`. A
    /// change to one must keep the two producing the same state for the same bytes and seed, or
    /// repaired images fail validation.
    /// </summary>
    private static ChecksumState Irom(byte[] data, int start, int end, ChecksumState initial)
    {
        var r1 = initial.R1;
        var r6 = initial.R6;
        var i = start;
        // This is a `do`/`while`, so at least one 4-byte group is always read, even when `start ==
        // end`. Callers must pass a non-empty range.
        do
        {
            r1 ^= ReadWord(data, i);
            i += 2;
            var carry = 0;
            // Rotates `r1` left one bit at a time so the last bit shifted out is kept as the
            // carry. A count of 0 leaves the carry at 0.
            for (var count = r6 & 0x0f; count > 0; count--)
            {
                carry = r1 >> 15;
                r1 = unchecked((ushort)(r1 << 1 | carry));
            }
            r6 = unchecked((ushort)(r6 - ReadWord(data, i) - carry));
            i += 2;
            r6 ^= r1;
            // The carry flag doubles as the "more data" test. When the range ends after the first
            // pair of words, the state is returned before the second half is applied.
            carry = i < end ? 1 : 0;
            if (carry == 0) return new ChecksumState(r1, r6);
            // The second half subtracts the carry (always 1 here), then adds `0xDAAD`. That nets
            // to the same `+0xDAAC` used by `Fold`, which is why the two routines agree.
            r1 = unchecked((ushort)(r1 - ReadWord(data, i) - carry));
            i += 2;
            r1 += 0xdaad;
            r6 ^= ReadWord(data, i);
            i += 2;
            // Rotates `r6` right by the low 4 bits of `r1`, one bit at a time. For example, `r6 =
            // 0x0001` rotated once becomes `0x8000`.
            for (var count = r1 & 0x0f; count > 0; count--)
            {
                r6 = unchecked((ushort)(r6 >> 1 | (r6 & 1) << 15));
            }
        } while (i < end);
        return new ChecksumState(r1, r6);
    }

    /// <summary>
    /// Makes a checksum range close on `target`. It folds everything except the last 4 bytes, then
    /// solves for the two words that bring the state to `target`. Afterwards, verifying the whole
    /// range from `initial` with `Irom` yields exactly `target`. The last 4 bytes of the range are
    /// overwritten and belong to the checksum, so a caller must never place data there.
    /// </summary>
    private static void WriteClosedChecksum(byte[] data, int start, int end, ChecksumState initial, ChecksumState target)
    {
        var command = Fold(data, start, end - 4, initial);

        // Inverts the second-half step `r1 = r1 - word + 0xDAAC`: the word that makes the result
        // equal `target.R1` is `r1 - target.R1 + 0xDAAC`.
        var r1 = unchecked((ushort)(command.R1 - target.R1 + 0xdaac));
        // Inverts `r6 = Ror(r6 ^ word, r1 & 0x0f)`. Because the final `r1` is `target.R1`,
        // rotating `target.R6` back left by the same count and XORing with the current `r6` gives
        // the required word.
        var r6 = unchecked((ushort)(command.R6 ^ Rol(target.R6, target.R1 & 0x0f)));

        WriteWord(data, end - 4, r1);
        WriteWord(data, end - 2, r6);
    }

    /// <summary>
    /// The count is masked to 0-15. A count of 0 returns the value unchanged because the
    /// complementary shift also becomes 0, as in `Rol(0x8001, 1) = 0x0003`.
    /// </summary>
    private static ushort Rol(ushort value, int count)
    {
        count &= 0x0f;
        return unchecked((ushort)(value << count | value >> (16 - count & 0x0f)));
    }

    private static ushort Ror(ushort value, int count)
    {
        count &= 0x0f;
        return unchecked((ushort)(value >> count | value << (16 - count & 0x0f)));
    }

    /// <summary>
    /// Words in the image are little-endian. The bytes `0x34, 0x12` at `offset` read as `0x1234`.
    /// </summary>
    private static ushort ReadWord(byte[] data, int offset) => unchecked((ushort)(data[offset] | data[offset + 1] << 8));

    private static void WriteWord(byte[] data, int offset, ushort value)
    {
        data[offset] = unchecked((byte)value);
        data[offset + 1] = unchecked((byte)(value >> 8));
    }

    private static string Sha256(ReadOnlySpan<byte> data) => Convert.ToHexString(SHA256.HashData(data));

    private static byte[] SelectorTemplateFor(Edc15MultimapControl control) => control switch
    {
        Edc15MultimapControl.ClutchCruise => ClutchCruiseSelector,
        Edc15MultimapControl.BrakeAccelerator => BrakeAcceleratorSelector,
        _ => throw new ArgumentOutOfRangeException(nameof(control))
    };

    private static byte[] SelectorFor(
        Edc15MultimapProfile profile,
        Edc15MultimapControl control,
        Edc15MultimapSignalInfo signals,
        byte[] image)
    {
        // The template is cloned because it is a shared static array and every selector is edited
        // in place below.
        var selector = (byte[])SelectorTemplateFor(control).Clone();
        var wrapper = Edc15MultimapSignalAnalyzer.FindEepromWriter(image);
        var wrapperPattern = new byte[] { 0xda, 0x09, 0x6a, 0x03 };
        var wrapperOffset = selector.AsSpan().IndexOf(wrapperPattern);
        // The wrapper pattern must occur exactly once. A second occurrence at any later offset,
        // even overlapping, is rejected, so the call target is written to a single known place.
        Require(wrapperOffset >= 0 && selector.AsSpan(wrapperOffset + 1).IndexOf(wrapperPattern) < 0,
            $"{profile.Name} selector wrapper pattern is not unique");
        // Writes the little-endian address returned by the analyzer into the operand bytes that
        // follow the first two pattern bytes.
        selector[wrapperOffset + 2] = (byte)wrapper;
        selector[wrapperOffset + 3] = (byte)(wrapper >> 8);
        if (control == Edc15MultimapControl.ClutchCruise)
        {
            PatchUniqueDirectAddress(selector, new byte[] { 0xf3, 0xf2, 0x6e, 0xc3 }, signals.ClutchAddress, 2, "12V");
            PatchUniqueDirectAddress(selector, new byte[] { 0xf3, 0xf2, 0x74, 0xc3 }, signals.CruiseAddress, 2, "24V");
        }
        else
        {
            PatchUniqueDirectAddress(selector, new byte[] { 0xf3, 0xf2, 0x73, 0xc3 }, signals.BrakeAddress, 2, "12V");
            PatchUniqueDirectAddress(selector, new byte[] { 0xf2, 0xf1, 0x0e, 0xc1 }, signals.AcceleratorAddress, 2, "24V");
        }
        if (IsLegacy012(profile))
        {
            // Legacy images need different operand bytes. Each replacement must hit its exact
            // expected count, or the selector is rejected.
            ReplaceSelectorOperands(selector, "12FFFFD2", "D2FEFEFF", 2);
            ReplaceSelectorOperands(selector, "F2F1FFD2", "D2FEFEFF", 2);
            ReplaceSelectorOperands(selector, "FFFFFFFFF6ECF9F01D0B0877662E7908", "FF9B5FD6061B01E3D19CBF8C", 1);
            ReplaceSelectorOperands(selector, "FFFFFFFF3800FFFF00FF3700FFFF29", "FF00FF3800FFFF000152531027", 1);
            ReplaceSelectorOperands(selector, "FF0E00FF3D02FFFF48000B0100010C", "FFD916EE5C4D552FABAE325FA65FE0", 1);
            ReplaceSelectorOperands(selector, "FFC0FF00FFFF221800FF000000FF00", "FFF586C450CEF3EB0D3E8E8F432900", 1);
            ReplaceSelectorOperands(selector, "FF00FFFFFFFFFFFF00FC0100180808", "FF901054020724070708403148547E", 1);
            ReplaceSelectorOperands(selector, "FF000009090AC709F6ECF9F07C632C07", "FFF4522288CA836F7DAE0FF47C59D005", 1);
        }
        if (profile.Ecu == SupportedEcu && profile.Software == SupportedSoftware
            && control == Edc15MultimapControl.ClutchCruise)
        {
            Require(image.AsSpan(0x284b0, 8).SequenceEqual(FromHexString("FFFFC21D062B013100"))
                    && image.AsSpan(0x287b6, 8).SequenceEqual(FromHexString("FFC21D062B013100C21D")),
                $"{profile.Name} PR485-style CRC/wake-up target signature changed");
            // The codeword offsets are checked before being bumped, so a change to the template
            // cannot silently shift which bytes are edited.
            Require(selector.Length == 346 && selector.AsSpan(260, 2).SequenceEqual(FromHexString("29C2"))
                    && selector.AsSpan(274, 2).SequenceEqual(FromHexString("22C2"))
                    && selector.AsSpan(288, 2).SequenceEqual(FromHexString("1BC2")),
                $"{profile.Name} PR485-style selector codeword locations changed");
            selector[261] = 0x2a; selector[275] = 0x23; selector[289] = 0x1c;
            var parameters = FromHexString("00002C07FFFFFFA9FFFFF866FD05060303030000");
            // The parameter block is appended after the fixed 346-byte body. The selector written
            // at `0x1A000` is then longer than the bare template.
            Array.Resize(ref selector, 346 + parameters.Length);
            parameters.CopyTo(selector, 346);
        }
        if (profile.Ecu == "038906030AH" && profile.Software == "3360"
            && control == Edc15MultimapControl.ClutchCruise)
        {
            Require(image.AsSpan(0x28b42, 8).SequenceEqual(FromHexString("FFFFC21D150400008900"))
                    && image.AsSpan(0x29a82, 4).SequenceEqual(FromHexString("FFC61D150900008A00C6")),
                $"{profile.Name} HL accelerator CRC/wake-up or header signature changed");
            Require(selector.Length == 346 && selector.AsSpan(60, 4).SequenceEqual(FromHexString("00FF0002"))
                    && selector.AsSpan(230, 2).SequenceEqual(FromHexString("1BC2")),
                $"{profile.Name} selector codeword locations changed");
            selector[60] = 0xea; selector[61] = 0x00; selector[62] = 0x5a; selector[63] = 0xa1; selector[231] = 0x72;
            var parameters = FromHexString("01024F05FFFFFFAEFFFFF866FE06080202020000");
            Array.Resize(ref selector, 346 + parameters.Length);
            parameters.CopyTo(selector, 346);
        }
        if (profile.Ecu == "038906026JX" && profile.Software == "2147")
        {
            Require(profile.OutputCodeblockIds.AsSpan().SequenceEqual(new ushort[] { 2, 3, 1 })
                    && image.AsSpan(0x27a32, 8).SequenceEqual(FromHexString("5F31454700FC"))
                    && image.AsSpan(0x28988, 8).SequenceEqual(FromHexString("313635473000"))
                    && image.AsSpan(0x2a38e, 8).SequenceEqual(FromHexString("443236470001")),
                $"{profile.Name} JX CRC/wake-up or 2147E checksum artifacts changed");
            var codewordOffset = control == Edc15MultimapControl.ClutchCruise ? 230 : 222;
            var templateLength = control == Edc15MultimapControl.ClutchCruise ? 346 : 338;
            Require(selector.Length == templateLength && selector.AsSpan(60, 4).SequenceEqual(FromHexString("00FF0002"))
                    && selector.AsSpan(codewordOffset, 2).SequenceEqual(FromHexString("1BC2")),
                $"{profile.Name} JX selector codeword locations changed");
            selector[60] = 0xea; selector[61] = 0x00; selector[62] = 0x5a; selector[63] = 0xa1; selector[codewordOffset + 1] = 0x72;
            var parameters = FromHexString("01024F05FFFFFFAEFFFFF866FE06080202020000");
            Array.Resize(ref selector, 346 + parameters.Length);
            // The shorter template is padded with `0xC3` up to 346 bytes so the parameter block
            // lands at the same offset for both control sets.
            if (templateLength < 346)
            {
                selector.AsSpan(templateLength, 346 - templateLength).Fill(0xc3);
            }
            parameters.CopyTo(selector, 346);
        }
        return selector;
    }

    private static void ReplaceSelectorOperands(byte[] selector, string original, string replacement, int expected)
    {
        var before = FromHexString(original);
        var after = FromHexString(replacement);
        var found = 0;
        // Scans on even offsets only, so matches are aligned to 16-bit words.
        for (var offset = 0; offset <= selector.Length - before.Length; offset += 2)
        {
            if (!selector.AsSpan(offset, before.Length).SequenceEqual(before)) continue;
            after.CopyTo(selector, offset);
            found++;
        }
        Require(found == expected, "selector codeword was not found the expected number of times");
    }

    /// <summary>
    /// Writes a little-endian 16-bit address at `addressOffset` inside the single occurrence of
    /// `pattern`. For example, address `0x1234` at offset 2 stores `0x34` then `0x12`.
    /// </summary>
    private static void PatchUniqueDirectAddress(byte[] selector, ReadOnlySpan<byte> pattern,
        ushort address, int addressOffset, string label)
    {
        var offset = selector.AsSpan().IndexOf(pattern);
        Require(offset >= 0 && selector.AsSpan(offset + 1).IndexOf(pattern) < 0,
            "accessor pattern is not unique: " + label);
        selector[offset + addressOffset] = unchecked((byte)address);
        selector[offset + addressOffset + 1] = unchecked((byte)(address >> 8));
    }

    private static string ControlName(Edc15MultimapControl control) => control switch
    {
        Edc15MultimapControl.ClutchCruise => "clutch+cruise",
        Edc15MultimapControl.BrakeAccelerator => "brake+accelerator",
        _ => throw new ArgumentOutOfRangeException(nameof(control))
    };

    /// <summary>
    /// Vehicle confirmation is reported only for clutch+cruise, even on a confirmed profile.
    /// </summary>
    private static bool IsVehicleConfirmed(Edc15MultimapProfile profile, Edc15MultimapControl control) =>
        profile.VehicleConfirmed && control == Edc15MultimapControl.ClutchCruise;

    private static string? ExpectedPatchedCommon(Edc15MultimapProfile profile, Edc15MultimapControl control)
    {
        if (profile.Ecu == "038906026JX" && profile.Software == "2147")
        {
            return control == Edc15MultimapControl.BrakeAccelerator
                ? profile.PatchedCommonSha256
                : profile.PatchedCommonSha256;
        }
        if (profile.Ecu == "038906030AH" && profile.Software == "3360")
        {
            return control == Edc15MultimapControl.BrakeAccelerator
                ? profile.PatchedCommonSha256
                : profile.PatchedCommonSha256;
        }
        // Legacy patched common hashes come from a separate manifest. Each line holds ECU,
        // software, then the clutch+cruise hash and the brake+accelerator hash, and exactly one
        // line must match.
        if (IsLegacy012(profile))
        {
            return OpenSourceManifest.LineValues(Edc15ProfileManifest.LegacyClosedCommonSector)
                .Select(line => line.Split('|'))
                .Single(fields => fields.Length == 4 && fields[0] == profile.Ecu && fields[1] == profile.Software)
                [control == Edc15MultimapControl.ClutchCruise ? 2 : 3];
        }
        return profile.UseExact012Patch && control == Edc15MultimapControl.BrakeAccelerator
            ? Cruise012HeCommonSha256
            : null;
    }

    public static bool TryParseControl(string? value, out Edc15MultimapControl control)
    {
        // Input is trimmed and lower-cased. A single pedal or switch name selects the set that
        // contains it. On failure, `control` is still set to clutch+cruise.
        var normalized = (value ?? "").Trim().ToLowerInvariant();
        if (normalized is "clutch" or "cruise" or "clutch+cruise" or "clutch-cruise")
        {
            control = Edc15MultimapControl.ClutchCruise;
            return true;
        }
        if (normalized is "brake" or "accelerator" or "brake+accelerator" or "brake-accelerator")
        {
            control = Edc15MultimapControl.BrakeAccelerator;
            return true;
        }
        control = Edc15MultimapControl.ClutchCruise;
        return false;
    }

    internal static bool PathsEqual(string first, string second) =>
        string.Equals(Path.GetFullPath(first), Path.GetFullPath(second), StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Every validation failure surfaces as `InvalidDataException`. `FindActiveProfile` and the
    /// checksum report rely on that type when catching errors.
    /// </summary>
    private static void Require(bool condition, string message)
    {
        if (!condition) throw new InvalidDataException("Validation failed after patch: " + message);
    }

    private static bool IsOldGq1524Image(byte[] image)
    {
        var hash = Sha256(image);
        return hash is "6813FE3B2B17D0BA09AFF079A2DC8347B47DCCCFF8D198970089FBA96BF4761F"
            or "57152F653DED0FC3BEFED936FA96320ABBFEF483C085613BF82180D29CCBE92F"
            or "ECA225CAA15F372E4D999FD3537213BE48F8956078B60D0C493FC63E20CC468D"
            or "F46E87DBC23E4E1A533BA69386DBABC06046257C04AFC5C069BB481B5A5F49BE";
    }

    /// <summary>
    /// The checksum check runs a repair on a copy first. That repair performs the profile
    /// validation and its own byte-change guard, and any failure is reported as invalid instead of
    /// thrown.
    /// </summary>
    internal static Edc15ChecksumReport ValidateFlashChecksumCore(byte[] image)
    {
        var hash = Convert.ToHexString(SHA256.HashData(image));
        Edc15ChecksumReport Result(Edc15ChecksumStatus status, string name, string detail) =>
            new(status, name, hash, detail);

        if (image.Length != ImageSize)
        {
            return Result(Edc15ChecksumStatus.Invalid, "unrecognized EDC15V image",
                $"expected {ImageSize} bytes");
        }
        if (!TryResolveChecksumLayout(image, out var profile, out var variant))
        {
            return Result(Edc15ChecksumStatus.Unsupported, FindIdentity(image),
                "unsupported EDC15 checksum profile");
        }

        try
        {
            RepairFlashChecksumCore((byte[])image.Clone());
            ValidateStockChecksums(image, ChecksumBanks(profile, variant), profile);
            return Result(Edc15ChecksumStatus.Valid, profile.Name,
                "all checksum, ECC, calibration, and continuation invariants matched the supported profile");
        }
        catch (InvalidDataException exception)
        {
            return Result(Edc15ChecksumStatus.Invalid, profile.Name, exception.Message);
        }
    }

    /// <summary>
    /// Stock layouts check only the banks present in the source; patched layouts check all three.
    /// </summary>
    private static int[] ChecksumBanks(Edc15MultimapProfile profile, int variant) =>
        variant == 0 ? profile.SourceBanks.Select(b => b.Start).ToArray() : BanksFor(profile);

    /// <summary>
    /// Resolves a profile and variant for checksum work. Variant 0 means a stock layout with only
    /// source banks. Variants 1 and 2 are patched layouts for clutch+cruise and brake+accelerator
    /// respectively. A few pinned full-image hashes short-circuit the lookup.
    /// </summary>
    private static bool TryResolveChecksumLayout(byte[] image, out Edc15MultimapProfile? profile, out int variant)
    {
        profile = null;
        variant = -1;
        if (image.Length != ImageSize)
        {
            return false;
        }

        if (Sha256(image) == "510EF1AFE732FAD80B05E5C9074AC1DBC0333638F23D15766C49EE6F19ADD87C")
        {
            profile = Profiles.Single(p => p.Ecu == SupportedEcu && p.Software == SupportedSoftware);
            variant = 1;
            return true;
        }
        if (Sha256(image) == OriginalSha256)
        {
            profile = Profiles.Single(p => p.Ecu == "038906030AH" && p.Software == "3360");
            variant = 1;
            return true;
        }
        if (IsOldGq1524Image(image))
        {
            profile = Profiles.Single(p => p.Ecu == "038906026JX" && p.Software == "2147");
            variant = 1;
            return true;
        }
        var watchdogless = new Dictionary<ChecksumModel, string>();
        foreach (var line in OpenSourceManifest.LineValues(
            Edc15ProfileManifest.KnownRepairSelectionSet).Select(value => value.Split('|')))
        {
            var candidate = Profiles.First(p => p.Ecu == line[0] && p.Software == line[1]);
            // The normalised hash depends only on the checksum model, so it is cached per model
            // across manifest lines.
            if (!watchdogless.TryGetValue(candidate.ChecksumModel, out var hash))
            {
                // The checksum words are zeroed before hashing, so an image whose only difference
                // is stale checksums still matches its manifest line. The zeroed words depend on
                // the model.
                var normalized = image.AsSpan(0, CommonEnd).ToArray();
                if (!IsLegacy012(candidate))
                {
                    normalized.AsSpan(0xfffc, 4).Clear();
                }
                normalized.AsSpan(0x13ffc, 4).Clear();
                if (candidate.ChecksumModel == ChecksumModel.EmbeddedCorrection)
                {
                    normalized.AsSpan(0x11366, 2).Clear();
                    normalized.AsSpan(0x1136e, 2).Clear();
                }
                else if (!IsLegacy012(candidate))
                {
                    normalized.AsSpan(0x4_bffc, 4).Clear();
                }
                hash = Sha256(normalized);
                watchdogless.Add(candidate.ChecksumModel, hash);
            }

            for (var expected = 2; expected <= 4; expected++)
            {
                if (hash == line[expected])
                {
                    profile = candidate;
                    variant = expected - 2;
                    return true;
                }
            }
        }
        return false;
    }

    internal static byte[] RepairFlashChecksumCore(byte[] image)
    {
        if (!TryResolveChecksumLayout(image, out var profile, out var variant))
        {
            throw new InvalidDataException("Unsupported EDC15 checksum layout");
        }
        // Pinned images are only verified, never rewritten, and are returned as they are.
        if (variant == 1 && (Sha256(image) is "510EF1AFE732FAD80B05E5C9074AC1DBC0333638F23D15766C49EE6F19ADD87C" or OriginalSha256 || IsOldGq1524Image(image)))
        {
            ValidateStockChecksums(image, ChecksumBanks(profile, variant), profile);
            return image;
        }
        var original = (byte[])image.Clone();
        var edited = new HashSet<int>();

        void Close(int start, int end, ChecksumState initial, ChecksumState target)
        {
            WriteClosedChecksum(image, start, end, initial, target);
            // Records every byte a closing write may touch, so the final scan can prove nothing
            // else changed.
            for (var i = end - 4; i < end; i++) edited.Add(i);
        }

        if (!IsLegacy012(profile))
        {
            var bootPrefix = Fold(image, 0, 0x8000, new ChecksumState());
            var bootLength = new ChecksumState(
                unchecked((ushort)(bootPrefix.R1 - 31183 & ushort.MaxValue ^ 54629)),
                unchecked((ushort)(bootPrefix.R6 - 4147 + 12426)));
            Close(0x8000, BankSize, bootLength, new ChecksumState(17713, 13648));
        }

        var bankSeed = Seed;
        if (profile.ChecksumModel == ChecksumModel.EmbeddedCorrection)
        {
            var commonPrefix = Fold(image, 0x14000, 0x48000, Seed);
            bankSeed = Fold(image, 0x48000, 0x4c000, commonPrefix);

            WriteWord(image, 0x11366, unchecked((ushort)(bankSeed.R1 - commonPrefix.R6)));
            WriteWord(image, 0x1136e, unchecked((ushort)(bankSeed.R6 - commonPrefix.R1)));
            foreach (var index in new[] { 0x11366, 0x11367, 0x1136e, 0x1136f })
            {
                edited.Add(index);
            }
        }
        else
        {
            Close(0x14000, CommonChecksumEndFor(profile), Seed, Seed);
        }

        Close(BankSize, 0x14_000, new ChecksumState(), Seed);
        foreach (var bank in ChecksumBanks(profile, variant))
        {
            foreach (var (start, end) in BankRanges(bank, profile))
            {
                Close(start, end, bankSeed, bankSeed);
            }
        }

        if (variant == 0)
        {
            ValidateSource(image, Sha256(image), Sha256(image.AsSpan(0, CommonEnd)), profile);
        }
        else
        {
            ValidatePatched(image, profile, variant == 1
                ? Edc15MultimapControl.ClutchCruise
                : Edc15MultimapControl.BrakeAccelerator);
        }
        ValidateStockChecksums(image, ChecksumBanks(profile, variant), profile);
        // Any differing byte outside the recorded checksum words aborts the repair, even if all
        // invariants hold.
        for (var i = 0; i < image.Length; i++)
        {
            if (image[i] != original[i] && !edited.Contains(i))
            {
                throw new InvalidDataException("Internal checksum repair changed a non-checksum byte");
            }
        }
        return image;
    }
}
