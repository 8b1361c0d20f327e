/*
 * Translates the strings that WPF elements display. Once Initialize has run, every
 * FrameworkElement that loads has its logical and visual subtree walked. Each newly seen element
 * gets a Watch for each text-bearing property that currently holds a string. A Watch keeps the
 * untranslated source, writes its translation with SetCurrentValue, and treats later assigned
 * strings as the new source. SetEnglish switches the language and reapplies every Watch still
 * alive. The message box and file dialog wrappers translate their text only when shown.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using PrimitiveControls = System.Windows.Controls;

namespace LANVIVIO.Kombajn.Services;

/// <summary>
/// Native dependency properties are not observable by normal data binding, therefore the dynamic
/// XAML tree is localized through DependencyPropertyDescriptor notifications. Existing names in
/// dynamically generated tabs are preserved; this centralized audit never writes back hardware data.
/// </summary>
internal static class UiLanguage
{
    /// <summary>
    /// Keyed weakly by element, so an element's watches live as long as the element, and a later
    /// Attach of the same element does not track it twice.
    /// </summary>
    private static readonly ConditionalWeakTable<DependencyObject, List<Watch>> Watches = new();
    /// <summary>
    /// Weak references keep this list from holding watches alive; dead entries are pruned in
    /// SetEnglish.
    /// </summary>
    private static readonly List<WeakReference<Watch>> Live = new();
    private static bool initialized;

    internal static string Text(string text) => Lanvivio.Mobile.AppLanguage.Text(text);

    /// <summary>
    /// Entries are registered on every call, but the Loaded class handler only on the first.
    /// Elements loaded before that are not attached unless Attach is called or they load again.
    /// </summary>
    internal static void Initialize(IReadOnlyDictionary<string, string> entries)
    {
        Lanvivio.Mobile.AppText.Register(entries);
        if (initialized) return;
        initialized = true;
        EventManager.RegisterClassHandler(typeof(FrameworkElement), FrameworkElement.LoadedEvent, new RoutedEventHandler((sender, _) => { if (sender is DependencyObject source) Attach(source); }));
    }

    internal static void SetEnglish(bool english)
    {
        Lanvivio.Mobile.AppLanguage.UseEnglish(english);
        Live.RemoveAll(reference => !reference.TryGetTarget(out _));
        // Loops over a copy, so Live may grow during Apply without breaking the enumeration.
        foreach (var reference in Live.ToArray()) if (reference.TryGetTarget(out var watch)) watch.Apply();
    }

    internal static void Attach(DependencyObject root)
    {
        // Stops an object reached through both the logical and the visual tree from being visited
        // twice in one walk.
        var seen = new HashSet<DependencyObject>();
        void Visit(DependencyObject value)
        {
            if (!seen.Add(value)) return;
            // Already registered elements are not tracked again, but their children are still
            // visited, so children added later are picked up.
            if (!Watches.TryGetValue(value, out var list))
            {
                list = [];
                Watches.Add(value, list);
                void Track(DependencyProperty property)
                {
                    // A property holding a non-string, such as a control as Content or a null
                    // ToolTip, is never tracked, even if it later becomes a string, because the
                    // element is already registered.
                    if (value.GetValue(property) is not string) return;
                    var watch = new Watch(value, property);
                    list.Add(watch);
                    Live.Add(new WeakReference<Watch>(watch));
                    watch.Apply();
                }
                if (value is TextBlock) Track(TextBlock.TextProperty);
                if (value is ContentControl) Track(ContentControl.ContentProperty);
                if (value is HeaderedContentControl) Track(HeaderedContentControl.HeaderProperty);
                if (value is Window) Track(Window.TitleProperty);
                if (value is FrameworkElement) Track(FrameworkElement.ToolTipProperty);
                if (value is PrimitiveControls.TextBox read && read.IsReadOnly)
                    // Do not retranslate user text shown in the chat and log search boxes.
                    // Only read-only rendered values participate in language refresh.
                    if (read.Name is not "ChatInput" and not "AiChatInput" and not "LogSearchBox") Track(PrimitiveControls.TextBox.TextProperty);
            }
            // Logical children can be plain objects such as strings; OfType keeps only dependency
            // objects.
            foreach (var child in LogicalTreeHelper.GetChildren(value).OfType<DependencyObject>()) Visit(child);
            // VisualTreeHelper is only called for Visual instances.
            if (value is System.Windows.Media.Visual)
                for (var index = 0; index < System.Windows.Media.VisualTreeHelper.GetChildrenCount(value); index++)
                    Visit(System.Windows.Media.VisualTreeHelper.GetChild(value, index));
        }
        Visit(root);
    }
    private sealed class Watch
    {
        private readonly DependencyObject target;
        private readonly DependencyProperty property;
        private readonly DependencyPropertyDescriptor? descriptor;
        private readonly EventHandler changed;
        private string source;
        private string? shown;
        private bool applying;
        private bool watching;

        internal Watch(DependencyObject target, DependencyProperty property)
        {
            this.target = target;
            this.property = property;
            source = (string)target.GetValue(property)!;
            // Resolved for the element's runtime type. If null, changes are not observed and only
            // Apply calls refresh the text.
            descriptor = DependencyPropertyDescriptor.FromProperty(property, target.GetType());
            // applying suppresses the notification raised by this Watch's own SetCurrentValue.
            changed = delegate
            {
                if (applying || target.GetValue(property) is not string value) return;
                source = value;
                Apply();
            };
            Listen(true);
            // The descriptor holds the element strongly, so the value is watched only while the
            // element is loaded; a closed window's tree can then be collected.
            if (target is FrameworkElement element)
            {
                // Reapplying on load picks up a language switch or a text change made while the
                // element was unloaded.
                element.Loaded += (_, _) => { Listen(true); Apply(); };
                element.Unloaded += (_, _) => Listen(false);
            }
        }

        private void Listen(bool on)
        {
            // Keeps AddValueChanged and RemoveValueChanged balanced, so repeated Loaded events do
            // not attach the handler twice.
            if (watching == on) return;
            watching = on;
            if (on) descriptor?.AddValueChanged(target, changed);
            else descriptor?.RemoveValueChanged(target, changed);
        }

        internal void Apply()
        {
            // A string set while the element was unloaded, and so not watched, becomes the new
            // source text.
            if (shown is not null && target.GetValue(property) is string current && current != shown) source = current;
            // Always translates from source, never from the displayed text: if source is X, a
            // later switch calls Text(X) again, not Text on the translation of X.
            var localized = UiLanguage.Text(source);
            shown = localized;
            // Skips the write when the value already matches, avoiding a needless change
            // notification.
            if (Equals(target.GetValue(property), localized)) return;
            applying = true;
            // SetCurrentValue changes the effective value without replacing an existing binding or
            // value source.
            try { target.SetCurrentValue(property, localized); }
            finally { applying = false; }
        }
    }
}

/// <summary>Central modal-host API for programmatic alerts. Physical control captions remain unchanged.</summary>
internal static class LocalizedMessageBox
{
    /// <summary>
    /// Only the message text and caption are translated; button labels come from the system.
    /// </summary>
    internal static MessageBoxResult Show(Window? owner, string text, string caption = "LANVIVIO Kombajn",
        MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None,
        MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None)
        => MessageBox.Show(owner, UiLanguage.Text(text), UiLanguage.Text(caption), button, icon, defaultResult, options);

    internal static MessageBoxResult Show(string text, string caption = "LANVIVIO Kombajn",
        MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None,
        MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None)
        => MessageBox.Show(UiLanguage.Text(text), UiLanguage.Text(caption), button, icon, defaultResult, options);
}

internal class LocalizedOpenFileDialog
{
    private readonly Microsoft.Win32.OpenFileDialog dialog = new();
    public string Title { get => dialog.Title; set => dialog.Title = value; }
    public string Filter { get => dialog.Filter; set => dialog.Filter = value; }
    /// <summary>
    /// A null assignment is stored as an empty string.
    /// </summary>
    public string FileName { get => dialog.FileName; set => dialog.FileName = value ?? string.Empty; }
    public string[] FileNames => dialog.FileNames;
    public string InitialDirectory { get => dialog.InitialDirectory; set => dialog.InitialDirectory = value ?? string.Empty; }
    public bool CheckFileExists { get => dialog.CheckFileExists; set => dialog.CheckFileExists = value; }
    public bool Multiselect { get => dialog.Multiselect; set => dialog.Multiselect = value; }
    public bool? ShowDialog(Window? owner)
    {
        // Title and Filter are overwritten with their translations, so after showing, the getters
        // return translated text and a second ShowDialog passes that text through Text again.
        dialog.Title = UiLanguage.Text(dialog.Title);
        dialog.Filter = UiLanguage.Text(dialog.Filter);
        return dialog.ShowDialog(owner);
    }
}
