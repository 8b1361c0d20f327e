using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using App.Text;
using Lanvivio.Offline;
using LANVIVIO.Kombajn.Services;

namespace LANVIVIO.Kombajn;

public partial class MainWindow
{
    // Offline EEPROM tools and legal notices.

    /// <summary>The 24C04 image last opened on the EDC15 EEPROM page.</summary>
    private string? _edc15EepromFile;

    /// <summary>
    /// The ME7 EEPROM tool works on one image file: it picks and describes it, writes a new file
    /// with another VIN or Immo ID, reads the EEPROM from the ECU into a file, or writes the
    /// image to the ECU. Every other Tag is an operation key of CreateOperation.
    /// </summary>
    private async void HandleMe7FileTool(string operation)
    {
        var state = new FileToolState(LanguageCombo.SelectedIndex == 1);
        switch (operation)
        {
            case "select":
                if (SelectEepromFile(Loc.OpSelectEepromImage) is { } selected)
                {
                    SetEepromToolFile(selected);
                    await ShowEepromFileStatusAsync(selected, afterRead: false);
                }
                return;
            case "status":
                await ShowEepromStatusAsync();
                return;
            case "vin" or "immo-id":
                await EditEepromImageAsync(operation == "vin", state);
                return;
        }

        if (CreateOperation(operation) is not { } spec || !EnsureBootModeInterface(spec.Engine))
            return;
        string port = SelectedPort();
        if (spec.SaveFile)
        {
            var save = new LocalizedSaveFileDialog
            {
                Title = spec.Name,
                Filter = Loc.OpBinEepromFilter,
                FileName = ReadFileName.Suggest(_identifiedEcuNumber, spec.DefaultName, "EEPROM"),
                DefaultExt = ".bin",
                OverwritePrompt = true
            };
            if (save.ShowDialog(this) != true || !await StartRecoveryOperationAsync(null, save.FileName, spec, port, false))
                return;
            SetEepromToolFile(save.FileName);
            await ShowEepromFileStatusAsync(save.FileName, afterRead: true);
            return;
        }

        if (!EnsureEepromToolFile())
            return;
        string file = _eepromToolFile!;
        try
        {
            ValidateEepromFileSize(file);
        }
        catch (InvalidDataException ex)
        {
            LocalizedMessageBox.Show(this, ex.Message, Loc.Lang_EEPROM, MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }
        if (!ConfirmEepromChange(spec.Name + Environment.NewLine + file))
            return;
        if (await StartRecoveryOperationAsync(null, file, spec, port, false))
            ShowEepromIgnitionReminder();
    }

    /// <summary>
    /// Writes a copy of the tool's image with the new VIN or Immo ID in place of those the image
    /// holds; the original stays as it is.
    /// </summary>
    private async Task EditEepromImageAsync(bool vin, FileToolState state)
    {
        if (!EnsureEepromToolFile())
            return;
        string source = _eepromToolFile!;
        string? value;
        if (vin)
            value = AskForVin();
        else
        {
            Window dialog = CreateCodeDialog(
                SelectLocalizedText("Edytuj Immo ID", "Edit Immo ID", ref state),
                "Immo ID:",
                "^[A-Z0-9]{14}$",
                SelectLocalizedText("Immo ID: wymagane dokładnie 14 liter A–Z lub cyfr 0–9, jako tekst, nie HEX.", "Immo ID: exactly 14 letters A–Z or digits 0–9 required, as text, not HEX.", ref state));
            value = dialog.ShowDialog() == true ? dialog.Tag as string : null;
        }
        if (value is null)
            return;
        try
        {
            byte[] image = File.ReadAllBytes(source);
            byte[] changed = vin ? EepromImageEditor.WithVin(image, value, state.english) : EepromImageEditor.WithImmoId(image, value, state.english);
            int count = changed.Zip(image).Count(pair => pair.First != pair.Second);
            if (!ConfirmEepromChange(SelectLocalizedText("Utworzyć nowy plik EEPROM? Zmienione bajty:", "Create a new EEPROM file? Changed bytes:", ref state) + " " + count))
                return;
            string? output = SelectEepromOutput(source, vin ? "_vin" : "_immo", vin ? "VIN" : "Immo ID");
            if (output is null)
                return;
            await File.WriteAllBytesAsync(output, changed);
            SetEepromToolFile(output);
            await ShowEepromFileStatusAsync(output, afterRead: false);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or InvalidDataException)
        {
            LocalizedMessageBox.Show(this, ex.Message, Loc.Lang_EEPROM, MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }

    private Window CreateVinDialog() => CreateCodeDialog(
        ModuleText("Utworzyć nowy plik EEPROM z VIN", "Create a new EEPROM file with VIN"),
        ModuleText("Podaj VIN (dokładnie 17 znaków):", "Enter VIN (exactly 17 characters):"),
        "^[A-HJ-NPR-Z0-9]{17}$",
        ModuleText("VIN musi mieć 17 znaków A-Z/0-9 i nie może zawierać I, O ani Q.", "VIN must contain 17 A-Z/0-9 characters and cannot contain I, O or Q."));

    /// <summary>
    /// Asks for one code in capitals; OK closes the dialog only when the code matches the pattern,
    /// and the dialog's Tag then holds it.
    /// </summary>
    private Window CreateCodeDialog(string title, string prompt, string pattern, string invalid)
    {
        var dialog = new Window
        {
            Owner = this,
            Title = title,
            Width = 390,
            SizeToContent = SizeToContent.Height,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            ResizeMode = ResizeMode.NoResize,
            Background = (Brush)FindResource(Loc.DialogBackgroundKey),
            Foreground = (Brush)FindResource(Loc.DialogForegroundKey)
        };
        var box = new TextBox { CharacterCasing = CharacterCasing.Upper, Margin = new Thickness(0, 10, 0, 12) };
        var ok = new Button { Content = Loc.ModuleCountConfirm, IsDefault = true, Style = (Style)FindResource(Loc.DialogButtonStyleKey) };
        var cancel = new Button { Content = ModuleText(StringTable.StringAt837(), StringTable.StringAt838()), IsCancel = true, Style = (Style)FindResource(Loc.DialogButtonStyleKey) };
        ok.Click += (_, _) =>
        {
            string value = box.Text.Trim();
            if (!Regex.IsMatch(value, pattern))
            {
                LocalizedMessageBox.Show(dialog, invalid, title);
                return;
            }
            dialog.Tag = value;
            dialog.DialogResult = true;
        };
        var panel = new StackPanel { Margin = new Thickness(20) };
        panel.Children.Add(new TextBlock { Text = prompt });
        panel.Children.Add(box);
        panel.Children.Add(ok);
        panel.Children.Add(cancel);
        dialog.Content = panel;
        return dialog;
    }

    /// <summary>
    /// Builds the EDC15 EEPROM page in the current language: what it works on, a button that opens
    /// a 512 B 24C04 image, and what the last opened image holds.
    /// </summary>
    private void RenderEdc15EepromTool()
    {
        var state = new FileToolState(LanguageCombo.SelectedIndex == 1);
        Edc15EepromToolBody.Children.Clear();
        Edc15EepromToolBody.Children.Add(new TextBlock
        {
            Text = SelectLocalizedText("VAG EDC15P / P+ / VM+ · 24C04 512 B. Operacje tylko na pliku, bez połączenia z ECU.", "VAG EDC15P / P+ / VM+ · 24C04 512 B. File operations only; no ECU connection.", ref state),
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 0, 0, 8)
        });
        var open = new Button
        {
            Content = SelectLocalizedText("EDC15 EEPROM — wybierz plik 512 B", "EDC15 EEPROM — select a 512 B file", ref state),
            HorizontalAlignment = HorizontalAlignment.Left
        };
        open.Click += (_, _) =>
        {
            if (SelectEepromFile(open.Content.ToString()!) is not { } file)
                return;
            _edc15EepromFile = file;
            RenderEdc15EepromTool();
        };
        Edc15EepromToolBody.Children.Add(open);
        if (_edc15EepromFile is null)
            return;

        string status;
        try
        {
            ValidateEepromFileSize(_edc15EepromFile);
            status = _edc15EepromFile + Environment.NewLine + EepromImageEditor.Describe(File.ReadAllBytes(_edc15EepromFile), state.english);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or InvalidDataException)
        {
            status = _edc15EepromFile + Environment.NewLine + ex.Message;
        }
        Edc15EepromToolBody.Children.Add(new TextBlock { Text = status, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 8, 0, 0) });
    }

    private void LegalNotices_Click(object sender, RoutedEventArgs e) => new LegalNoticesWindow(this).ShowDialog();
}
