using System.IO;
using App.Text;

namespace ProcessHosting;

/// <summary>
/// Pumps the multimap tool's output line by line. When the tool asks the user to confirm the
/// ignition cycle, the answer goes back through its standard input: StringTable.aOQ() when the
/// user confirms, StringTable.Bh() otherwise (the two commands SendCommandAsync accepts).
/// </summary>
internal static class MultimapIgnitionPrompt
{
    /// <summary>The line the tool prints when it waits for the ignition confirmation.</summary>
    internal const string Request = "IGNITION-CONFIRM?";

    public static async Task PumpAsync(StreamReader stdout, StreamWriter stdin, Action<string> onOutput, Func<Task<bool>>? confirmIgnition, CancellationToken cancellationToken)
    {
        while (await stdout.ReadLineAsync(cancellationToken) is { } line)
        {
            onOutput(line + Environment.NewLine);
            if (!line.Trim().Equals(Request, StringComparison.OrdinalIgnoreCase))
                continue;
            // Without a confirmation callback the cycle counts as not confirmed.
            bool confirmed = confirmIgnition is not null && await confirmIgnition();
            await stdin.WriteLineAsync(confirmed ? StringTable.aOQ() : StringTable.Bh());
            await stdin.FlushAsync(cancellationToken);
        }
    }
}
