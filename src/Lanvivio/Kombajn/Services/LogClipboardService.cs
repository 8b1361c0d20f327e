using System.ComponentModel;
using System.Runtime.InteropServices;

namespace LANVIVIO.Kombajn.Services;

/// <summary>
/// Puts the log text on the Windows clipboard through the Win32 clipboard functions. Another
/// program may hold the clipboard for a moment, so opening it is retried before giving up.
/// </summary>
internal static class LogClipboardService
{
    private const uint CfUnicodeText = 13; // CF_UNICODETEXT
    private const uint GmemMoveable = 0x0002; // GMEM_MOVEABLE
    /// <summary>
    /// The HRESULT the system reports when the clipboard cannot be opened.
    /// </summary>
    private const int ClipbrdECantOpen = unchecked((int)0x800401D0); // CLIPBRD_E_CANT_OPEN

    /// <summary>
    /// Throws ExternalException when the clipboard stays held by another program for about a
    /// second, and Win32Exception when a later step fails.
    /// </summary>
    public static async Task CopyAsync(nint hwnd, string text)
    {
        int attempt = 0;
        while (!OpenClipboard(hwnd))
        {
            if (++attempt == 10)
                throw new ExternalException(new Win32Exception(Marshal.GetLastWin32Error()).Message, ClipbrdECantOpen);
            await Task.Delay(100);
        }

        nint memory = 0;
        try
        {
            if (!EmptyClipboard())
                throw new Win32Exception(Marshal.GetLastWin32Error());
            // UTF-16 text with its terminating NUL, in movable global memory as the clipboard
            // requires.
            int bytes = (text.Length + 1) * sizeof(char);
            memory = GlobalAlloc(GmemMoveable, (nuint)bytes);
            if (memory == 0)
                throw new Win32Exception(Marshal.GetLastWin32Error());
            nint target = GlobalLock(memory);
            if (target == 0)
                throw new Win32Exception(Marshal.GetLastWin32Error());
            try
            {
                Marshal.Copy(text.ToCharArray(), 0, target, text.Length);
                Marshal.WriteInt16(target, text.Length * sizeof(char), 0);
            }
            finally
            {
                GlobalUnlock(memory);
            }
            if (SetClipboardData(CfUnicodeText, memory) == 0)
                throw new Win32Exception(Marshal.GetLastWin32Error());
            // The clipboard owns the memory from here on.
            memory = 0;
        }
        finally
        {
            if (memory != 0)
                GlobalFree(memory);
            CloseClipboard();
        }
    }

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool OpenClipboard(nint hWndNewOwner);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool EmptyClipboard();

    [DllImport("user32.dll", SetLastError = true)]
    private static extern nint SetClipboardData(uint uFormat, nint hMem);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool CloseClipboard();

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern nint GlobalAlloc(uint uFlags, nuint dwBytes);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern nint GlobalLock(nint hMem);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool GlobalUnlock(nint hMem);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern nint GlobalFree(nint hMem);
}
