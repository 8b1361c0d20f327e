/*
 * Wraps a WPF SaveFileDialog. Every property passes straight through to the wrapped dialog, and
 * ShowDialog runs the title and filter through UiLanguage.Text just before the dialog opens.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32;
using System.Windows;
namespace LANVIVIO.Kombajn.Services;

internal class LocalizedSaveFileDialog
{
    private readonly SaveFileDialog _dialog = new();

    public string Title
    {
        get => _dialog.Title;
        set => _dialog.Title = value;
    }

    public string Filter
    {
        get => _dialog.Filter;
        set => _dialog.Filter = value;
    }

    public string FileName
    {
        get => _dialog.FileName;
        // AllowNull lets callers assign null, and null is stored as an empty string.
        [param: AllowNull]
        set => _dialog.FileName = value ?? string.Empty;
    }

    public string InitialDirectory
    {
        get => _dialog.InitialDirectory;
        // As with FileName, a null assignment is stored as an empty string.
        [param: AllowNull]
        set => _dialog.InitialDirectory = value ?? string.Empty;
    }

    public string DefaultExt
    {
        get => _dialog.DefaultExt;
        set => _dialog.DefaultExt = value;
    }

    public bool AddExtension
    {
        get => _dialog.AddExtension;
        set => _dialog.AddExtension = value;
    }

    public bool OverwritePrompt
    {
        get => _dialog.OverwritePrompt;
        set => _dialog.OverwritePrompt = value;
    }

    public bool? ShowDialog(Window? owner)
    {
        // Translation happens at show time, so the Title and Filter values set before this call
        // are what UiLanguage.Text receives.
        _dialog.Title = UiLanguage.Text(_dialog.Title);
        _dialog.Filter = UiLanguage.Text(_dialog.Filter);
        return _dialog.ShowDialog(owner);
    }
}
