/*
 * Builds file-operation descriptions from key strings and runs the EEPROM image steps of the main
 * window: picking an input image, picking an output path that must differ from it, showing an
 * image's status and asking for confirmation. CreateOperation turns a key into a FileOperation
 * whose argument builder puts the port and file into a fixed argument list, or returns null for an
 * unknown key. A button click passes its string Tag to HandleMe7FileTool unless the engine is
 * running. The chosen image path is kept in _eepromToolFile, which SetEepromToolFile fills and
 * EnsureEepromToolFile reuses or refills before ShowEepromStatusAsync reads it. Text depends on
 * the language: Polish is used whenever LanguageCombo's selected index is not 1.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Lanvivio.Offline;
using LANVIVIO.Kombajn.Services;
using LANVIVIO.Kombajn.Ui;
using Microsoft.Win32;

namespace LANVIVIO.Kombajn;

public partial class MainWindow
{
    /// <summary>
    /// Returns null when the key matches no arm, so callers must treat null as an unknown
    /// operation.
    /// </summary>
    private static FileOperation? CreateOperation(string operation)
    {
        // Each arm tests the key with a `when` guard, so the keys need not be compile-time
        // constants. Arms are tried top to bottom and the first equal key wins, so a duplicate key
        // value would make later arms unreachable. Across all arms the two booleans are never both
        // true, and only OpKey14 and OpKey20 set both to false. The integer argument is nullable,
        // and OpKey24, 25, 28, 29 and 40 pass null. Every arm using OpRunnerA puts `port` into its
        // argument list. Every arm using OpRunnerB discards the port (`_`) and builds its
        // arguments from fixed values plus the file.
        return operation switch
        {
            _ when operation == Loc.OpKey01 => new FileOperation(Loc.OpTitle01, true, false, 0x100, Loc.OpPattern01, Loc.OpFilter01, static (port, file) => [port, Loc.OpArg01, Loc.OpArg02, Loc.OpArg03, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey02 => new FileOperation(Loc.OpTitle02, true, false, 0x80000, Loc.OpPattern02, Loc.OpFilter02, static (port, file) => [Loc.OpArg04, port, Loc.OpArg01, Loc.OpArg05, Loc.OpArg06, Loc.OpArg07, Loc.OpArg08, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey03 => new FileOperation(Loc.OpTitle03, false, true, 0x80000, Loc.OpPatternWrite, Loc.OpFilter03, static (port, file) => [Loc.OpArg04, port, Loc.OpArg01, Loc.OpArg05, Loc.OpArg09, file, Loc.OpArg07], Loc.OpRunnerA),
            _ when operation == Loc.OpKey04 => new FileOperation(Loc.OpTitle04, true, false, 0x80000, Loc.OpPattern04, Loc.OpFilter04, static (port, file) => [port, Loc.OpArg01, Loc.OpArg05, Loc.OpArg06, Loc.OpArg07, Loc.OpArg08, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey05 => new FileOperation(Loc.OpTitle05, false, true, 0x80000, Loc.OpPatternWrite, Loc.OpFilter05, static (port, file) => [port, Loc.OpArg01, Loc.OpArg05, Loc.OpArg09, file, Loc.OpArg07], Loc.OpRunnerA),
            _ when operation == Loc.OpKey06 => new FileOperation(Loc.OpTitle06, true, false, 0x200, Loc.OpPattern06, Loc.OpFilter06, static (port, file) => [Loc.OpArg04, port, Loc.OpArg01, Loc.OpArg05, Loc.OpArg10, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey07 => new FileOperation(Loc.OpTitle07, false, true, 0x200, Loc.OpPatternWrite, Loc.OpFilter07, static (port, file) => [Loc.OpArg04, port, Loc.OpArg01, Loc.OpArg05, Loc.OpArg11, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey08 => new FileOperation(Loc.OpTitle08, true, false, 0x200000, Loc.OpPattern08, Loc.OpFilter08, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg13, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey09 => new FileOperation(Loc.OpTitle09, true, false, 0x200000, Loc.OpPattern09, Loc.OpFilter09, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg14, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey10 => new FileOperation(Loc.OpTitle10, true, false, 0x200000, Loc.OpPattern10, Loc.OpFilter10, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg15, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey11 => new FileOperation(Loc.OpTitle11, true, false, 0x80000, Loc.OpPattern11, Loc.OpFilter11, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg16, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey12 => new FileOperation(Loc.OpTitle12, true, false, 0x1000, Loc.OpPattern12, Loc.OpFilter12, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg17, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey13 => new FileOperation(Loc.OpTitle13, false, true, 0x1000, Loc.OpPatternWrite, Loc.OpFilter13, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg18, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey14 => new FileOperation(Loc.OpTitle14, false, false, 0x200000, Loc.OpPatternWrite, Loc.OpFilter14, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg19, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey15 => new FileOperation(Loc.OpTitle15, false, true, 0x200000, Loc.OpPatternWrite, Loc.OpFilter15, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg20, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey16 => new FileOperation(Loc.OpTitle16, false, true, 0x200000, Loc.OpPatternWrite, Loc.OpFilter15, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg21, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey17 => new FileOperation(Loc.OpTitle17, true, false, 0x200000, Loc.OpPattern17, Loc.OpFilter17, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg22, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey18 => new FileOperation(Loc.OpTitle18, false, true, 0x200000, Loc.OpPatternWrite, Loc.OpFilter18, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg23, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey19 => new FileOperation(Loc.OpTitle19, false, true, 0x200000, Loc.OpPatternWrite, Loc.OpFilter18, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg24, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey20 => new FileOperation(Loc.OpTitle20, false, false, 0x200000, Loc.OpPatternWrite, Loc.OpFilter20, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg25, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey21 => new FileOperation(Loc.OpTitle21, true, false, 0x80000, Loc.OpPattern21, Loc.OpFilter21, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg26, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey22 => new FileOperation(Loc.OpTitle22, true, false, 0x1000, Loc.OpPattern22, Loc.OpFilter22, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg27, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey23 => new FileOperation(Loc.OpTitle23, false, true, 0x1000, Loc.OpPatternWrite, Loc.OpFilter23, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg28, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey24 => new FileOperation(Loc.OpTitle24, true, false, null, Loc.OpPattern24, Loc.OpFilter24, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg29, Loc.OpArg07, Loc.OpArg07, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey25 => new FileOperation(Loc.OpTitle25, false, true, null, Loc.OpPatternWrite, Loc.OpFilter25, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg30, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey26 => new FileOperation(Loc.OpTitle26, true, false, 0x200, Loc.OpPattern26, Loc.OpFilter26, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg31, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey27 => new FileOperation(Loc.OpTitle27, false, true, 0x200, Loc.OpPatternWrite, Loc.OpFilter27, static (port, file) => [port, Loc.OpArg12, Loc.OpArg02, Loc.OpArg32, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey28 => new FileOperation(Loc.OpTitle28, true, false, null, Loc.OpPattern28, Loc.OpFilter28, static (port, file) => [port, Loc.OpArg12, Loc.OpArg05, Loc.OpArg33, Loc.OpArg07, Loc.OpArg34, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey29 => new FileOperation(Loc.OpTitle29, false, true, null, Loc.OpPatternWrite, Loc.OpFilter29, static (port, file) => [port, Loc.OpArg12, Loc.OpArg05, Loc.OpArg35, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey30 => new FileOperation(Loc.OpTitle30, true, false, 0x200, Loc.OpPattern30, Loc.OpFilter30, static (port, file) => [port, Loc.OpArg12, Loc.OpArg05, Loc.OpArg36, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey31 => new FileOperation(Loc.OpTitle31, false, true, 0x200, Loc.OpPatternWrite, Loc.OpFilter31, static (port, file) => [port, Loc.OpArg12, Loc.OpArg05, Loc.OpArg37, file], Loc.OpRunnerA),
            _ when operation == Loc.OpKey32 => new FileOperation(Loc.OpTitle32, true, false, 0x8000, Loc.OpPattern32, Loc.OpFilter32, static (_, file) => [Loc.OpArg38, Loc.OpArg39, Loc.OpArg40, file], Loc.OpRunnerB),
            _ when operation == Loc.OpKey33 => new FileOperation(Loc.OpTitle33, true, false, 0x80000, Loc.OpPattern33, Loc.OpFilter33, static (_, file) => [Loc.OpArg41, Loc.OpArg42, Loc.OpArg08, file], Loc.OpRunnerB),
            _ when operation == Loc.OpKey34 => new FileOperation(Loc.OpTitle34, false, true, 0x80000, Loc.OpPatternWrite, Loc.OpFilter34, static (_, file) => [Loc.OpArg38, Loc.OpArg43, file, Loc.OpArg44], Loc.OpRunnerB),
            _ when operation == Loc.OpKey35 => new FileOperation(Loc.OpTitle35, true, false, 0x200, Loc.OpPattern35, Loc.OpFilter06, static (_, file) => [Loc.OpArg38, Loc.OpArg45, Loc.OpArg46, Loc.OpArg47, Loc.OpArg48, file], Loc.OpRunnerB),
            _ when operation == Loc.OpKey36 => new FileOperation(Loc.OpTitle36, false, true, 0x200, Loc.OpPatternWrite, Loc.OpFilter07, static (_, file) => [Loc.OpArg38, Loc.OpArg49, Loc.OpArg46, Loc.OpArg47, file], Loc.OpRunnerB),
            _ when operation == Loc.OpKey37 => new FileOperation(Loc.OpTitle37, true, false, 0x8000, Loc.OpPattern37, Loc.OpFilter37, static (_, file) => [Loc.OpArg50, Loc.OpArg39, Loc.OpArg40, file], Loc.OpRunnerB),
            _ when operation == Loc.OpKey38 => new FileOperation(Loc.OpTitle38, true, false, 0x80000, Loc.OpPattern38, Loc.OpFilter28, static (_, file) => [Loc.OpArg41, Loc.OpArg42, Loc.OpArg08, file], Loc.OpRunnerB),
            _ when operation == Loc.OpKey39 => new FileOperation(Loc.OpTitle39, true, false, 0x100000, Loc.OpPattern39, Loc.OpFilter39, static (_, file) => [Loc.OpArg41, Loc.OpArg42, Loc.OpArg51, file], Loc.OpRunnerB),
            _ when operation == Loc.OpKey40 => new FileOperation(Loc.OpTitle40, false, true, null, Loc.OpPatternWrite, Loc.OpFilter40, static (_, file) => [Loc.OpArg41, Loc.OpArg43, file, Loc.OpArg52], Loc.OpRunnerB),
            _ when operation == Loc.OpKey41 => new FileOperation(Loc.OpTitle41, true, false, 0x200, Loc.OpPattern41, Loc.OpFilter41, static (_, file) => [Loc.OpArg50, Loc.OpArg45, Loc.OpArg53, Loc.OpArg05, Loc.OpArg54, Loc.OpArg55, Loc.OpArg48, file], Loc.OpRunnerB),
            _ when operation == Loc.OpKey42 => new FileOperation(Loc.OpTitle42, false, true, 0x200, Loc.OpPatternWrite, Loc.OpFilter42, static (_, file) => [Loc.OpArg50, Loc.OpArg49, Loc.OpArg53, Loc.OpArg05, Loc.OpArg54, Loc.OpArg55, file], Loc.OpRunnerB),
            _ => null,
        };
    }

    /// <summary>
    /// Handles clicks from every button wired to this handler; the operation key comes from the
    /// button's Tag.
    /// </summary>
    private void EepromTool_Click(object sender, RoutedEventArgs e)
    {
        // Ignores a sender that is not a Button with a string Tag, and ignores all clicks while
        // EngineRunning is true, so no second tool starts during a run.
        if (sender is not Button { Tag: string operation } || EngineRunning)
        {
            return;
        }

        HandleMe7FileTool(operation);
    }

    /// <summary>
    /// Returns null when the dialog is cancelled; otherwise returns the chosen path, which
    /// CheckFileExists limits to existing files.
    /// </summary>
    private string? SelectEepromFile(string title)
    {
        LocalizedOpenFileDialog dialog = new()
        {
            Title = title,
            Filter = Loc.OpEepromImageFilter,
            CheckFileExists = true
        };
        // ShowDialog yields a nullable bool, and only an explicit true counts as a selection.
        return dialog.ShowDialog(this) == true ? dialog.FileName : null;
    }

    /// <summary>
    /// Suggests an output file next to the source, named from the source's base name plus the
    /// suffix. For example, source C:\dumps\ecu.bin with suffix "_mod" proposes ecu_mod.bin in
    /// C:\dumps. Returns null on cancel or when the chosen path is the source itself.
    /// </summary>
    private string? SelectEepromOutput(string source, string suffix, string title)
    {
        LocalizedSaveFileDialog dialog = new()
        {
            Title = title,
            Filter = Loc.OpBinEepromFilter,
            InitialDirectory = Path.GetDirectoryName(source),
            FileName = Path.GetFileNameWithoutExtension(source) + suffix + ".bin",
            AddExtension = true,
            DefaultExt = ".bin",
            OverwritePrompt = true
        };
        // A cancelled or closed dialog returns null, and callers read null as "no output".
        if (dialog.ShowDialog(this) != true)
        {
            return null;
        }
        // Blocks writing the result over the input image. After the warning it returns null, the
        // same result as a cancel, so the caller stops without writing.
        if (PathsEqual(source, dialog.FileName))
        {
            LocalizedMessageBox.Show(this, Loc.MsgOutputCannotBeSourceFile, Loc.TitleWarning, MessageBoxButton.OK, MessageBoxImage.Warning);
            return null;
        }

        return dialog.FileName;
    }

    /// <summary>
    /// Stores the absolute form of the path, so a later relative-path change cannot alter which
    /// file is used.
    /// </summary>
    private void SetEepromToolFile(string file)
    {
        _eepromToolFile = Path.GetFullPath(file);
        // The label shows the full path and the byte size, e.g. "C:\dumps\ecu.bin (4096 B)".
        // FileInfo.Length throws if the file does not exist, so callers pass a path that already
        // exists.
        EepromToolFileText.Text = $"{_eepromToolFile} ({new FileInfo(_eepromToolFile).Length} B)";
    }

    /// <summary>
    /// Returns true when _eepromToolFile names an existing file, either kept from earlier or newly
    /// picked; false only when the user cancels the picker.
    /// </summary>
    private bool EnsureEepromToolFile()
    {
        // Reuses the stored path only while the file still exists on disk. If it was deleted or
        // moved, the user is asked again.
        if (_eepromToolFile is not null && File.Exists(_eepromToolFile))
        {
            return true;
        }

        string? file = SelectEepromFile(Loc.OpSelectEepromImage);
        if (file is null)
        {
            return false;
        }

        SetEepromToolFile(file);
        return true;
    }

    /// <summary>
    /// The prompt text and title both follow the same language flag, so they always match.
    /// </summary>
    private void ShowEepromIgnitionReminder()
    {
        // Any index other than 1, including -1 when nothing is selected, selects the Polish texts.
        bool polish = LanguageCombo.SelectedIndex != 1;
        LocalizedMessageBox.Show(
            this,
            EcuMemoryPrompts.Completed(polish),
            polish ? Loc.MsgTitleCompletedPl : Loc.MsgTitleCompleted,
            icon: MessageBoxImage.Information);
    }

    /// <summary>
    /// Requires a stored image first. If the user cancels the picker, it returns false without
    /// reading anything.
    /// </summary>
    private async Task<bool> ShowEepromStatusAsync()
    {
        if (!EnsureEepromToolFile())
        {
            return false;
        }

        // The null-forgiving operator holds because EnsureEepromToolFile returned true only after
        // _eepromToolFile was set to an existing file.
        return await ShowEepromFileStatusAsync(_eepromToolFile!, afterRead: false);
    }

    /// <summary>
    /// Runs synchronously and returns an already completed Task, true after showing the description
    /// and false after a handled read or parse error. The afterRead flag only changes the heading
    /// of the message.
    /// </summary>
    private Task<bool> ShowEepromFileStatusAsync(string file, bool afterRead)
    {
        bool polish = LanguageCombo.SelectedIndex != 1;
        try
        {
            // Reads the whole file into memory for the description. The second argument is the
            // inverse of the Polish flag.
            string description = EepromImageEditor.Describe(File.ReadAllBytes(file), !polish);
            string title = afterRead
                ? polish ? Loc.MsgEepromReadCompletedTitlePl : Loc.MsgEepromReadCompletedTitle
                : polish ? Loc.MsgCurrentEepromTitlePl : Loc.MsgCurrentEepromTitle;
            LocalizedMessageBox.Show(
                this,
                title + Environment.NewLine + Environment.NewLine + description,
                Loc.Lang_EEPROM,
                icon: MessageBoxImage.Information);
            return Task.FromResult(true);
        }
        catch (Exception ex) when (ex is InvalidDataException or IOException or UnauthorizedAccessException)
        {
            // Logs a short notice under the "EEPROM" tag, then shows the exception message to the
            // user in the dialog.
            AppendLog("EEPROM", polish ? "Nie można odczytać status obrazu EEPROM." : "Failed to read EEPROM image status.");
            LocalizedMessageBox.Show(
                this,
                (polish ? Loc.MsgEepromStatusErrorPl : Loc.MsgEepromStatusError) + ex.Message,
                Loc.Lang_EEPROM,
                icon: MessageBoxImage.Warning);
            return Task.FromResult(false);
        }
    }

    /// <summary>
    /// Adds the write-confirmation text after a blank line. Only an explicit Yes returns true; No
    /// or closing the box returns false.
    /// </summary>
    private bool ConfirmEepromChange(string message)
    {
        return LocalizedMessageBox.Show(
            this,
            message + Environment.NewLine + Environment.NewLine + Loc.OpConfirmWrite,
            Loc.TitleWarning,
            MessageBoxButton.YesNo,
            MessageBoxImage.Question) == MessageBoxResult.Yes;
    }

    /// <summary>
    /// Returns the string the VIN dialog leaves in its Tag when it closes with a true result.
    /// Returns null if it is cancelled or the Tag is not a string.
    /// </summary>
    private string? AskForVin()
    {
        Window dialog = CreateVinDialog();
        return dialog.ShowDialog() == true ? dialog.Tag as string : null;
    }
}
