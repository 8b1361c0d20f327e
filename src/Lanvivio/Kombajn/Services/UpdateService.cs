/*
 * Checks a remote version file for a newer release, downloads and checks the new executable, and
 * swaps it in by running a copy of the program. The running instance calls FindNewVersionAsync,
 * then DownloadAsync, which leaves the executable and its signature in a fresh temp folder. It
 * then calls StartInstallerAsync, which launches a helper copy with "apply" arguments and waits
 * for a ready file. ApplyAsync runs in that helper: it writes the ready file, waits for the parent
 * to exit, replaces the executable and signature through ReplaceSignedExecutableAsync, and
 * restarts the program. The network reads report failure as null, while the download and install
 * steps throw.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace LANVIVIO.Kombajn.Services;

public static class UpdateService
{
    /// <summary>
    /// Returns the server version only when AppRelease reports it as newer than the installed one,
    /// so null covers both "not newer" and "could not read". An attempts value below 1 still makes
    /// one try. With attempts = 3 the server is read up to three times, with a 2-second pause
    /// between reads and none after the last.
    /// </summary>
    public static async Task<string?> FindNewVersionAsync(int attempts = 3)
    {
        for (var attempt = 1; attempt <= Math.Max(1, attempts); attempt++)
        {
            var serverVersion = await ReadServerVersionAsync();
            if (serverVersion != null)
                return AppRelease.IsNewerThanInstalled(serverVersion) ? serverVersion : null;
            // Transient network failures retry before reporting "unavailable".
            if (attempt < attempts) await Task.Delay(TimeSpan.FromSeconds(2));
        }
        return null;
    }

    /// <summary>
    /// Fetches the version text and normalises it to three components with Version.ToString(3). Any
    /// of the listed network, timeout or parse exceptions yields null.
    /// </summary>
    public static async Task<string?> ReadServerVersionAsync()
    {
        try
        {
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(12), MaxResponseContentBufferSize = 1024 };
            // Timestamp cache-busting; a body longer than 64 characters is not a version.
            var separator = UpdateSource.VersionUrl.Contains('?') ? "&" : "?";
            string url = UpdateSource.VersionUrl + separator + "cache=" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true, NoStore = true };
            request.Headers.Pragma.ParseAdd("no-cache");
            using var response = await client.SendAsync(request);
            response.EnsureSuccessStatusCode();
            // The body is trimmed and a leading byte-order mark is removed before the length check
            // and parsing.
            string body = (await response.Content.ReadAsStringAsync()).Trim().TrimStart('\uFEFF');
            return body.Length > 64 ? null : AppRelease.ParseVersion(body).ToString(3);
        }
        catch (Exception exception) when (exception is HttpRequestException or OperationCanceledException
            or FormatException or ArgumentException or OverflowException)
        { return null; }
    }

    /// <summary>
    /// Fetches the change notes in English or Polish, depending on the flag. The body is capped at
    /// 128 KiB with a 6-second timeout, and a blank body, a failed request or a timeout returns
    /// null.
    /// </summary>
    public static async Task<string?> ReadChangesAsync(bool english = false)
    {
        try
        {
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(6), MaxResponseContentBufferSize = 128 * 1024 };
            using var request = new HttpRequestMessage(HttpMethod.Get, english ? UpdateSource.ChangesEnglishUrl : UpdateSource.ChangesPolishUrl);
            request.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true };
            using var response = await client.SendAsync(request);
            response.EnsureSuccessStatusCode();
            string body = (await response.Content.ReadAsStringAsync()).Trim().TrimStart('\uFEFF');
            return string.IsNullOrWhiteSpace(body) ? null : body;
        }
        catch (Exception exception) when (exception is HttpRequestException
            or OperationCanceledException or IOException)
        { return null; }
    }

    /// <summary>
    /// Downloads into a new GUID-named folder under the temp directory, so repeated downloads never
    /// share a path. The executable path is returned only after the size, product name, version and
    /// signature checks. On any exception, including cancellation through token, the partial
    /// executable and signature file are deleted and the exception is rethrown.
    /// </summary>
    public static async Task<string> DownloadAsync(string version, IProgress<double> progress,
        CancellationToken token)
    {
        string folder = Path.Combine(Path.GetTempPath(), UpdateSource.TempFolderName,
            Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, UpdateSource.AssetName);
        // The signature is fetched with the exe so the caller can verify the pair before replacing.
        string signaturePath = file + UpdateSource.SignatureExtension;
        try
        {
            using var client = new HttpClient { Timeout = TimeSpan.FromMinutes(10) };
            using var request = new HttpRequestMessage(HttpMethod.Get, UpdateSource.DownloadUrl);
            request.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true, NoStore = true };
            // ResponseHeadersRead returns as soon as the headers arrive, so the body is streamed
            // in 64 KiB pieces below instead of being buffered whole; the 10-minute client timeout
            // bounds the transfer.
            using var response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token);
            response.EnsureSuccessStatusCode();
            await using (var source = await response.Content.ReadAsStreamAsync(token))
            await using (var target = new FileStream(file, FileMode.CreateNew, FileAccess.Write, FileShare.None,
                bufferSize: 64 * 1024, useAsync: true))
            {
                var buffer = new byte[64 * 1024];
                long total = 0;
                int count;
                while ((count = await source.ReadAsync(buffer, token)) > 0)
                {
                    await target.WriteAsync(buffer.AsMemory(0, count), token);
                    total += count;
                    // Anything beyond half a gigabyte is a hostile or broken response.
                    if (total > 512L * 1024 * 1024) throw new IOException("Downloaded update is too large.");
                    // Progress is reported only when the server sent a positive Content-Length.
                    // For example, 2,500,000 of 10,000,000 bytes reports 25.0; without a length,
                    // nothing is reported.
                    if (response.Content.Headers.ContentLength is { } length and > 0)
                        progress.Report(100.0 * total / length);
                }
                // A stream that ends short of (or beyond) its Content-Length throws. When no
                // length header was sent, this check is skipped.
                if (response.Content.Headers.ContentLength is { } expectedLength && expectedLength != total)
                    throw new IOException("Update download incomplete.");
            }

            // Verify before returning success: a tampered or truncated file must never reach the installer.
            var info = FileVersionInfo.GetVersionInfo(file);
            // The file's embedded product name must equal UpdateSource.ProductName, and its file
            // version must parse to the same value as the requested version; otherwise the
            // download is rejected.
            if (info.ProductName != UpdateSource.ProductName
                || info.FileVersion == null
                || AppRelease.ParseVersion(info.FileVersion) != AppRelease.ParseVersion(version))
                throw new IOException("Downloaded update does not match the expected product and version.");
            // Authenticity, independent of the HTTPS layer: the downloaded signature must match the file.
            using var signatureRequest = new HttpRequestMessage(HttpMethod.Get,
                UpdateSource.DownloadSignatureUrl);
            signatureRequest.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true, NoStore = true };
            using var signatureResponse = await client.SendAsync(signatureRequest, token);
            signatureResponse.EnsureSuccessStatusCode();
            // The 4096 limit bounds how much of the signature response is buffered.
            await signatureResponse.Content.LoadIntoBufferAsync(4096, token);
            byte[] signature = await signatureResponse.Content.ReadAsByteArrayAsync(token);
            ProcessHosting.SignatureVerifier.Verify(file, signature);
            // The signature is written to disk only after Verify returns, so a signature file
            // beside the download exists only for a run that got past that call.
            await File.WriteAllBytesAsync(signaturePath, signature, token);
            return file;
        }
        catch
        {
            // Only the two files are removed; the GUID folder itself stays.
            if (File.Exists(file)) File.Delete(file);
            if (File.Exists(signaturePath)) File.Delete(signaturePath);
            throw;
        }
    }

    /// <summary>
    /// Checks the install directory, starts a helper copy of the running executable with the update
    /// arguments, and returns once the helper signals that it is ready. Otherwise it throws
    /// IOException.
    /// </summary>
    public static async Task StartInstallerAsync(string downloaded)
    {
        string current = Environment.ProcessPath ?? throw new IOException("Cannot locate current executable.");
        string pdb = Path.ChangeExtension(current, ".pdb");
        // In-place update is refused when the .pdb beside the running executable is absent.
        if (!File.Exists(pdb))
            throw new IOException("Debug symbol file is missing; in-place update is not safe.");
        string? directory = Path.GetDirectoryName(current);
        // Creating and at once closing a uniquely named DeleteOnClose file checks that the
        // executable's directory accepts new files before anything is copied; a failure throws
        // here.
        using (new FileStream(
            Path.Combine(directory!, Guid.NewGuid().ToString("N") + UpdateSource.LeaseExtension),
            FileMode.CreateNew, FileAccess.Write, FileShare.None,
            bufferSize: 1, FileOptions.DeleteOnClose))
        {
        }

        // A copy of the running executable, placed beside the download, performs the replacement.
        string helper = Path.Combine(Path.GetDirectoryName(downloaded)!, UpdateSource.HelperName);
        // overwrite: false makes the copy throw if a helper already exists in that download
        // folder.
        File.Copy(current, helper, overwrite: false);
        var info = new ProcessStartInfo(helper)
        {
            UseShellExecute = false,
            CreateNoWindow = true
        };
        // The helper receives "apply", this process id, the path to replace and the downloaded
        // file, in the order ApplyAsync reads args[1..3]. ArgumentList passes each path as a
        // single argument even when it contains spaces.
        foreach (string argument in new[] { "apply", Environment.ProcessId.ToString(), current, downloaded })
            info.ArgumentList.Add(argument);

        using var process = Process.Start(info) ?? throw new IOException("Could not start updater.");
        string ready = Path.Combine(Path.GetDirectoryName(downloaded)!, UpdateSource.ReadyFileName);
        // Polls every 200 ms, up to 150 checks (about 30 seconds), for the ready file that
        // ApplyAsync writes. The loop stops early once the helper has exited.
        for (int attempt = 0; attempt < 150; attempt++)
        {
            if (File.Exists(ready)) return;
            if (process.HasExited) break;
            await Task.Delay(200);
        }
        throw new IOException("Updater exited without confirming its readiness handshake.");
    }

    /// <summary>
    /// Runs inside the helper process and expects exactly four arguments with a numeric parent id.
    /// Any failure, including a bad invocation, ends in an error message box rather than an
    /// escaping exception.
    /// </summary>
    public static async Task ApplyAsync(string[] args)
    {
        try
        {
            if (args.Length != 4 || !int.TryParse(args[1], out int parentPid))
                throw new IOException("Invalid update invocation.");

            string staging = Path.GetDirectoryName(Path.GetFullPath(args[3]))!;
            // The ready file is written before waiting on the parent, because StartInstallerAsync
            // in the parent keeps polling for it and throws after about 30 seconds without it;
            // writing it first lets the parent return while the helper waits.
            File.WriteAllText(Path.Combine(staging, UpdateSource.ReadyFileName), UpdateSource.ReadyFileName);
            try
            {
                using var parent = Process.GetProcessById(parentPid);
                // The wait is capped at 60 seconds. On expiry, the cancellation exception reaches
                // the outer catch and the update is abandoned.
                using var deadline = new CancellationTokenSource(TimeSpan.FromSeconds(60));
                await parent.WaitForExitAsync(deadline.Token);
            }
            catch (ArgumentException)
            {
                // The parent already exited between launch and re-attach; that is success, not failure.
            }
            string target = Path.GetFullPath(args[2]);
            string source = Path.GetFullPath(args[3]);
            string sourceSignature = source + UpdateSource.SignatureExtension;
            await ReplaceSignedExecutableAsync(source, target);
            // The replaced executable is started through the shell, with its own directory as the
            // working directory.
            var restart = new ProcessStartInfo(target) { UseShellExecute = true, WorkingDirectory = Path.GetDirectoryName(target) };
            using var started = Process.Start(restart) ?? throw new IOException("Could not restart application.");
            // The staged download and its signature are deleted only after the restarted process
            // has been launched.
            File.Delete(source);
            File.Delete(sourceSignature);
        }
        catch (Exception exception)
        {
            // The Polish message includes the exception text.
            LocalizedMessageBox.Show("Nie udało się zakończyć aktualizacji.\n\nSzczegóły: " + exception.Message + "\n\nCzęść plików mogła zostać już zastąpiona, dlatego otwórz program ponownie lub uruchom instalator ręcznie.", "Aktualizacja", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.None, MessageBoxOptions.None);
        }
    }

    /// <summary>
    /// Copies source to a uniquely named staging file beside target, then swaps it in with
    /// File.Replace, keeping no backup of the old file.
    /// </summary>
    internal static async Task ReplaceExecutableAsync(string source, string target)
    {
        string temporary = target + ".new-" + Guid.NewGuid().ToString("N") + UpdateSource.StagingSuffix;
        try
        {
            // Stage beside the target so that File.Replace swaps within one directory.
            File.Copy(source, temporary, overwrite: false);
            // The old executable may still be locked for a moment; retry instead of failing on the first attempt.
            for (int attempt = 0; ; attempt++)
            {
                // Attempts run from 0 to 20: each of the first 20 IOExceptions waits 500 ms, and
                // an IOException on the 21st attempt propagates, so the total wait is at most
                // about 10 seconds. Other exception types propagate at once.
                try { File.Replace(temporary, target, destinationBackupFileName: null); break; }
                catch (IOException) when (attempt < 20) { await Task.Delay(500); }
            }
        }
        finally
        {
            // After a successful Replace the staging file is gone, so it remains only when the
            // copy or the replace failed. An IOException from this delete is ignored so that it
            // cannot replace the exception already in flight.
            if (File.Exists(temporary))
            {
                try { File.Delete(temporary); }
                catch (IOException) { }
            }
        }
    }

    /// <summary>
    /// Calls ProcessHosting.SignatureVerifier.Verify on source before touching anything at target,
    /// then installs source's signature file beside target and replaces the executable.
    /// </summary>
    internal static async Task ReplaceSignedExecutableAsync(string source, string target)
    {
        ProcessHosting.SignatureVerifier.Verify(source);
        string signatureSource = source + UpdateSource.SignatureExtension;
        string targetSignature = target + UpdateSource.SignatureExtension;
        // The signature sits beside the executable it certifies; replacing the executable without its
        // successor would leave a signature that no longer matches the bytes on disk.
        byte[]? oldSignature = File.Exists(targetSignature) ? File.ReadAllBytes(targetSignature) : null;
        try
        {
            // The signature is copied first. If the copy or the replace fails, the catch restores
            // the previous signature bytes, or deletes the new signature when none existed before,
            // and rethrows.
            File.Copy(signatureSource, targetSignature, overwrite: true);
            await ReplaceExecutableAsync(source, target);
        }
        catch
        {
            if (oldSignature == null) File.Delete(targetSignature);
            else File.WriteAllBytes(targetSignature, oldSignature);
            throw;
        }
    }
}
