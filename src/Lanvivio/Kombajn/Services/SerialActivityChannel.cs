using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;
using System.Threading.Tasks;

namespace LANVIVIO.Kombajn.Services;

/// <summary>
/// SharedMemory: 8B licznik TX i RX (int32 LE, bajty 0..7). Log odświeża co 100 ms.
/// Read-only dla klienta = znaczy wyłącznie "nada i odbiera".
/// </summary>
internal sealed class SerialActivityChannel : IDisposable
{
    private readonly MemoryMappedFile _map;
    private readonly MemoryMappedViewAccessor _view;
    /// <summary>
    /// The GUID makes the name unique for each instance, and the Local\ prefix keeps it inside the
    /// current session's namespace.
    /// </summary>
    public string Name { get; } =@"Local\LANVIVIO.Activity." + Guid.NewGuid().ToString("N");

    private SerialActivityChannel()
    {
        // CreateNew fails if the name already exists. The map is exactly two int32 counters: TX at
        // offset 0 and RX at offset 4.
        _map = MemoryMappedFile.CreateNew(Name, 8);
        try { _view = _map.CreateViewAccessor(0, 8); }
        catch { _map.Dispose(); throw; }
    }

    public static SerialActivityChannel? TryCreate()
    {
        try { return new SerialActivityChannel(); }
        catch (Exception error) when (error is IOException or UnauthorizedAccessException) { return null; }
    }

    /// <summary>Podaje zmiany licznika jako okres ruchu TX/RX. Nie używa bajtów danych ani procesu nadawczego.</summary>
    public async Task ObserveAsync(Action<bool, bool> activity, CancellationToken token)
    {
        int previousTx = 0, previousRx = 0;
        try
        {
            while (true)
            {
                await Task.Delay(100, token).ConfigureAwait(false);
                int tx = _view.ReadInt32(0), rx = _view.ReadInt32(4);
                // The baseline starts at zero, so counters that are already non-zero cause one
                // activity report on the first tick. A counter that wraps still differs from its
                // previous value, so it still counts as activity.
                if (tx != previousTx || rx != previousRx) activity(tx != previousTx, rx != previousRx);
                previousTx = tx; previousRx = rx;
            }
        }
        catch (OperationCanceledException) when (token.IsCancellationRequested) { }
        catch (IOException) { }
    }

    /// <summary>
    /// The view is released before the map that backs it.
    /// </summary>
    public void Dispose()
    {
        _view.Dispose();
        _map.Dispose();
    }
}
