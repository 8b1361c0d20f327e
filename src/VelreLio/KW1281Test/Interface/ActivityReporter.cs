using System;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace VelreLio.KW1281Test.Interface;

/// <summary>
/// Publishes cumulative TX/RX byte counts into a shared memory section.
/// Best-effort: if the section isn't found (not configured, not Windows, permissions),
/// no reporter is created and the serial session proceeds unaffected. Values stay
/// monotonic for the lifetime of the reporter.
/// </summary>
sealed class ActivityReporter : IDisposable
{
    readonly MemoryMappedFile _map;
    readonly MemoryMappedViewAccessor _view;
    int _tx;
    int _rx;
    bool _disabled;

    ActivityReporter(MemoryMappedFile map, MemoryMappedViewAccessor view)
    {
        _map = map;
        _view = view;
    }

    internal static ActivityReporter? TryCreate()
    {
        string? name = Environment.GetEnvironmentVariable("GMTOTAL_KWP_ACTIVITY_MAP");
        if (!OperatingSystem.IsWindows() || string.IsNullOrEmpty(name))
        {
            return null;
        }

        MemoryMappedFile? map = null;
        try
        {
            map = MemoryMappedFile.OpenExisting(name, MemoryMappedFileRights.ReadWrite);
            // The view covers 8 bytes: the TX total as an int at offset 0 and the RX total as an
            // int at offset 4.
            return new ActivityReporter(map, map.CreateViewAccessor(0, 8));
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or ArgumentException)
        {
            // This releases the opened section when creating the view throws, because no reporter
            // exists to own it.
            map?.Dispose();
            return null;
        }
    }

    internal void RecordTx(int count) => Record(tx: true, count);

    internal void RecordRx(int count) => Record(tx: false, count);

    void Record(bool tx, int count)
    {
        // Zero or negative counts are ignored, so the published totals never go down.
        if (_disabled || count <= 0)
        {
            return;
        }

        try
        {
            if (tx)
            {
                // The running total is kept in this field and the whole sum is rewritten, not just
                // the delta.
                _view.Write(0, _tx += count);
            }
            else
            {
                _view.Write(4, _rx += count);
            }
        }
        catch (Exception ex) when (ex is IOException or ObjectDisposedException)
        {
            // Once set, this flag stays set, so all later writes for this reporter are skipped.
            _disabled = true; // stop writing rather than error per byte
        }
    }

    public void Dispose()
    {
        _view.Dispose();
        _map.Dispose();
    }
}
