/*
 * Runs one external tool at a time as a child process, streaming its stdout and stderr to
 * OutputReceived and passing serial connection changes to ConnectionStateChanged. ExecuteAsync
 * claims the single running slot, lets InterfaceEngineSelection resolve the executable, raises
 * ToolResolved, then hands off to RunProcessAsync, which builds the child's environment, creates a
 * named abort event, starts the process and pumps its streams. Stop can come from another thread:
 * it cancels resolution, sets the abort flag, signals the named event and schedules a forced kill
 * after 1500 ms. The fields activeProcess, activeAbortSignal and abortRequested are the state both
 * paths share, and RunProcessAsync clears them when it finishes.
 */
using System;
using System.Collections.Generic;
using App.Text;
using LANVIVIO.Kombajn.Services;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using VelreLio.KW1281Test.EDC15;

namespace ProcessHosting
{
    internal sealed class ProcessRunner
    {
        /// <summary>
        /// Required at construction; its C() is called at the start of every run and its A()
        /// supplies a value placed in the child's environment.
        /// </summary>
        private readonly LicenseManager licenseManager;
        /// <summary>
        /// Non-null only while RunProcessAsync owns a process; Stop and SendCommandAsync copy it to
        /// a local first because it can be cleared under them.
        /// </summary>
        private Process? activeProcess;
        /// <summary>
        /// Named event whose name is handed to the child through its environment; Stop sets it to
        /// ask the tool to wind down.
        /// </summary>
        private EventWaitHandle? activeAbortSignal;
        /// <summary>
        /// 0 or 1, written with Interlocked: Stop sets it, and both the start of ExecuteAsync and
        /// the end of RunProcessAsync clear it.
        /// </summary>
        private int abortRequested;
        /// <summary>
        /// 0 or 1 guard that allows one ExecuteAsync at a time per instance.
        /// </summary>
        private int running;
        /// <summary>
        /// Exposed only while the executable is being resolved, so Stop can cancel that step; null
        /// the rest of the time.
        /// </summary>
        private CancellationTokenSource? resolveCts;

        public bool IsRunning() => Volatile.Read(ref this.running) != 0;

        public event Action<string>? OutputReceived;

        public event Action<string, string>? ToolResolved;

        public event Action<bool, bool>? ConnectionStateChanged;

        /// <summary>
        /// Set on each run from the executable's file name and not reset afterwards, so it keeps
        /// the last run's value.
        /// </summary>
        public bool IsMultimapTool { get; private set; }

        public ProcessRunner(LicenseManager licenseManager) => this.licenseManager = licenseManager ?? throw new ArgumentNullException(StringTable.afV());

        /// <summary>
        /// Returns the tool's exit code; throws InvalidOperationException if a run is already in
        /// progress.
        /// </summary>
        public async Task<int> ExecuteAsync(
          string executable,
          IEnumerable<string> arguments,
          CancellationToken cancellationToken = default (CancellationToken),
          Func<Task<bool>>? confirmMultimapIgnition = null)
        {
            this.licenseManager.C();
            // Swaps 0 for 1; a second caller sees 1 and throws before the try, so it cannot
            // release the slot held by the first run.
            if (Interlocked.CompareExchange(ref this.running, 1, 0) != 0)
                throw new InvalidOperationException(StringTable.anL());
            // Cleared at the start so a stale flag from a Stop before this run cannot affect it.
            Interlocked.Exchange(ref this.abortRequested, 0);
            try
            {
                // The arguments are enumerated once, so resolution, ToolResolved and the process
                // all see the same list even if the source is lazy.
                string[] array = arguments.ToArray<string>();
                // Linked source: Stop can cancel resolution without cancelling the caller's token.
                using (CancellationTokenSource linkedTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
                {
                    this.resolveCts = linkedTokenSource;
                    try
                    {
                        executable = await InterfaceEngineSelection.ResolveAsync(executable, array, linkedTokenSource.Token);
                        // Resolution can return normally after Stop cancelled it; this check keeps
                        // the tool from starting in that case.
                        linkedTokenSource.Token.ThrowIfCancellationRequested();
                        Action<string, string>? toolResolved = this.ToolResolved;
                        // Listeners get the resolved file name and the first argument not starting
                        // with the given prefix, or null when every argument starts with it.
                        if (toolResolved != null)
                            toolResolved(Path.GetFileName(executable), ((IEnumerable<string>) array).FirstOrDefault<string>((Func<string, bool>) (a => !a.StartsWith(StringTable.aOm(), StringComparison.Ordinal))));
                    }
                    finally
                    {
                        // Cleared before the using block disposes the source; Stop still catches
                        // ObjectDisposedException for the narrow race between the two.
                        this.resolveCts = (CancellationTokenSource?) null;
                    }
                }
                // The caller's token is passed here, not the linked one, so a Stop during the run
                // acts through the abort flag and event rather than cancellation.
                return await this.RunProcessAsync(executable, (IEnumerable<string>) array, cancellationToken, confirmMultimapIgnition);
            }
            finally
            {
                // Released in finally, so a failure in resolution or in the run still frees the
                // slot.
                Interlocked.Exchange(ref this.running, 0);
            }
        }

        /// <summary>
        /// Can be called when nothing runs; it then only sets the flag, which the next ExecuteAsync
        /// clears.
        /// </summary>
        public void Stop()
        {
            try
            {
                this.resolveCts?.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
            // Set before the process is read, so a run that has not published its process yet
            // does not start it, and before signalling so the run's finally block knows to give
            // the tool a grace period rather than killing it at once.
            Interlocked.Exchange(ref this.abortRequested, 1);
            // A local copy, so the delayed kill below targets this process even after the field is
            // cleared.
            Process? proc = this.activeProcess;
            if (proc == null)
                return;
            try
            {
                if (proc.HasExited)
                    return;
            }
            catch (InvalidOperationException)
            {
                // Published but not started yet: it is signalled and killed like a running tool.
            }
            try
            {
                EventWaitHandle? abortSignal = this.activeAbortSignal;
                if (abortSignal != null)
                    abortSignal.Set();
            }
            catch (ObjectDisposedException)
            {
            }
            // Fire-and-forget fallback matching the 1500 ms grace period in RunProcessAsync;
            // Kill(true) ends the whole process tree.
            Task.Run((Func<Task>) (async () =>
            {
                await Task.Delay(1500);
                try
                {
                    if (!proc.HasExited)
                        proc.Kill(true);
                }
                catch (InvalidOperationException)
                {
                }
            }));
        }

        /// <summary>
        /// Gets its result from process.ExitCode after both output pumps finish; the token cancels
        /// the stream reads and the exit wait.
        /// </summary>
        private async Task<int> RunProcessAsync(
          string executable,
          IEnumerable<string> arguments,
          CancellationToken cancellationToken,
          Func<Task<bool>>? confirmMultimapIgnition)
        {
            ResourceVerifier.VerifyFile(executable);
            // Code page 852 is not built into .NET Core, so the code-pages provider must be
            // registered before GetEncoding is called.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            ProcessStartInfo startInfo = new ProcessStartInfo()
            {
                FileName = executable,
                WorkingDirectory = Path.GetDirectoryName(executable) ?? AppContext.BaseDirectory,
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.GetEncoding(852),
                StandardErrorEncoding = Encoding.GetEncoding(852)
            };
            foreach (string argument in arguments)
                startInfo.ArgumentList.Add(argument);
            startInfo.Environment[StringTable.aOn()] = this.licenseManager.A();
            // In this mode stdin is redirected and stdout goes through MultimapIgnitionPrompt
            // instead of the plain pump.
            bool bgShell = startInfo.ArgumentList.Any<string>((Func<string, bool>) (argument => argument.Equals(StringTable.F(), StringComparison.OrdinalIgnoreCase)));
            // SendCommandAsync relies on this flag; without redirected stdin its writes are
            // skipped.
            startInfo.RedirectStandardInput = bgShell || startInfo.ArgumentList.Any<string>((Func<string, bool>) (argument => argument.Equals(StringTable.aON(), StringComparison.OrdinalIgnoreCase)));
            // The inherited value is removed first, so the child only sees this variable when
            // bgShell set it.
            startInfo.Environment.Remove(StringTable.aOO());
            if (bgShell)
                startInfo.Environment[StringTable.aOO()] = StringTable.bv();
            // A fresh Guid per run keeps concurrent instances from sharing one named event.
            string sessionEventName = StringTable.aOo() + Guid.NewGuid().ToString(StringTable.Bh());
            // Manual reset and initially unset, so once Stop sets it the event stays signalled for
            // the rest of the run.
            using (EventWaitHandle abortSignal = new EventWaitHandle(false, EventResetMode.ManualReset, sessionEventName))
            {
                startInfo.Environment[StringTable.aOP()] = sessionEventName;
                this.IsMultimapTool = Path.GetFileName(executable).Equals(StringTable.xP(), StringComparison.OrdinalIgnoreCase);
                // Only some executables get a channel, and TryCreate may yield null; the
                // environment variable is written only for a real channel.
                using (SerialActivityChannel? activityChannel = InterfaceEngineSelection.IsLanvivioExecutable(executable) ? SerialActivityChannel.TryCreate() : null)
                {
                    startInfo.Environment.Remove(StringTable.d());
                    if (activityChannel != null)
                        startInfo.Environment[StringTable.d()] = activityChannel.Name;
                    using (CancellationTokenSource activityCts = new CancellationTokenSource())
                    {
                        // Starts completed, so the await in finally works even if the process
                        // never starts.
                        Task activityTask = Task.CompletedTask;
                        using (Process process = new Process())
                        {
                            process.StartInfo = startInfo;
                            process.EnableRaisingEvents = true;
                            this.activeAbortSignal = abortSignal;
                            this.activeProcess = process;
                            try
                            {
                                // A Stop that came before the process was published had nothing to
                                // end, so the tool is not started.
                                if (Volatile.Read(ref this.abortRequested) != 0)
                                    throw new OperationCanceledException();
                                if (!process.Start())
                                    throw new InvalidOperationException(StringTable.aOp() + Path.GetFileName(executable) + StringTable.Bf());
                                if (activityChannel != null)
                                    activityTask = activityChannel.ObserveAsync(new Action<bool, bool>(this.OnConnectionStateChanged), activityCts.Token);
                                // Holds the chosen stdout reader, the prompt pump in bgShell mode
                                // or the plain pump otherwise.
                                Task task = bgShell ? MultimapIgnitionPrompt.PumpAsync(process.StandardOutput, process.StandardInput, new Action<string>(this.OnOutput), confirmMultimapIgnition, cancellationToken) : this.PumpOutputAsync(process.StandardOutput, cancellationToken);
                                Task stdoutTask = task;
                                Task stdErrTask = this.PumpOutputAsync(process.StandardError, cancellationToken);
                                Task waitTask = process.WaitForExitAsync(cancellationToken);
                                // In bgShell mode a stdout pump that ends first is awaited right
                                // away, so a fault there surfaces instead of waiting for the
                                // process to exit.
                                if (bgShell && await Task.WhenAny(waitTask, stdoutTask) == stdoutTask)
                                    await stdoutTask;
                                await waitTask;
                                // Both pumps are drained before ExitCode is read, so every output
                                // chunk has been delivered when the call returns.
                                await Task.WhenAll(stdoutTask, stdErrTask);
                                return process.ExitCode;
                            }
                            finally
                            {
                                // The observer is stopped and awaited before the channel's using
                                // block disposes it.
                                activityCts.Cancel();
                                await activityTask;
                                // Only after an abort request does the tool get up to 1500 ms to
                                // exit on its own; timing out is not an error, and a process that
                                // was never started has nothing to wait for.
                                try
                                {
                                    if (Volatile.Read(ref this.abortRequested) != 0 && !process.HasExited)
                                    {
                                        using (CancellationTokenSource cts = new CancellationTokenSource(TimeSpan.FromMilliseconds(1500.0)))
                                            await process.WaitForExitAsync(cts.Token);
                                    }
                                }
                                catch (Exception ex) when (ex is OperationCanceledException or InvalidOperationException)
                                {
                                }
                                // Ends any process still alive, including after an exception or
                                // cancellation above.
                                try
                                {
                                    if (!process.HasExited)
                                        process.Kill(true);
                                }
                                catch (InvalidOperationException)
                                {
                                }
                                // The abort flag is reset here, so a Stop arriving after this
                                // point only leaves a flag that the next run clears.
                                this.activeAbortSignal = (EventWaitHandle?) null;
                                Interlocked.Exchange(ref this.abortRequested, 0);
                                this.activeProcess = (Process?) null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the two commands compared below are accepted, otherwise ArgumentException; with no
        /// live process or no redirected stdin it does nothing.
        /// </summary>
        public async Task SendCommandAsync(string command)
        {
            if (!(command == StringTable.Bh()) && !(command == StringTable.aOQ()))
                throw new ArgumentException(StringTable.aOq());
            Process? proc = this.activeProcess;
            if (proc != null && !proc.HasExited && proc.StartInfo.RedirectStandardInput)
            {
                await proc.StandardInput.WriteLineAsync(command);
                await proc.StandardInput.FlushAsync();
            }
        }

        /// <summary>
        /// Forwards raw chunks of at most 1024 chars, not lines, so one line can arrive split over
        /// two events; a read of 0 means end of stream and ends the loop.
        /// </summary>
        private async Task PumpOutputAsync(StreamReader reader, CancellationToken cancellationToken)
        {
            char[] buffer = new char[1024];
            while (true)
            {
                int n = await reader.ReadAsync(buffer.AsMemory<char>(), cancellationToken);
                if (n != 0)
                {
                    Action<string>? outputReceived = this.OutputReceived;
                    if (outputReceived != null)
                        outputReceived(new string(buffer, 0, n));
                }
                else
                    break;
            }
        }

        /// <summary>
        /// The event is copied to a local so a listener unsubscribing between the check and the
        /// call cannot cause a null invoke.
        /// </summary>
        private void OnConnectionStateChanged(bool subtype, bool disconnect)
        {
            Action<bool, bool>? connectionStateChanged = this.ConnectionStateChanged;
            if (connectionStateChanged == null)
                return;
            connectionStateChanged(subtype, disconnect);
        }

        /// <summary>
        /// Callback for MultimapIgnitionPrompt, forwarding its text through the same OutputReceived
        /// event the plain pump uses.
        /// </summary>
        private void OnOutput(string line)
        {
            Action<string>? outputReceived = this.OutputReceived;
            if (outputReceived == null)
                return;
            outputReceived(line);
        }
    }
}
