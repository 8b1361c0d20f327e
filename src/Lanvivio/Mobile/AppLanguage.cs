namespace Lanvivio.Mobile;

/// <summary>
/// The interface language. With English on, every text passes through AppText.English; otherwise
/// it is shown as it is.
/// </summary>
internal static class AppLanguage
{
    public static bool IsEnglish { get; private set; }

    public static void UseEnglish(bool english) => IsEnglish = english;

    public static string Text(string text) => IsEnglish ? AppText.English(text) : text;
}
