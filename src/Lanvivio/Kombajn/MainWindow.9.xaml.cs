/*
 * Runs a recovery flash engine on an image file, first checking the file against an approved
 * SHA-256 when one is given. For edc15kombajn the checked bytes are copied to a temporary file
 * that stays open while the engine runs, and for me7exe the approval is passed as a flag. I/O,
 * access and invalid-data errors are logged, shown and returned as false, and the finally block
 * closes and deletes any temporary copy.
 */
#pragma warning disable CA1869

using System;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using App.Text;
using LANVIVIO.Kombajn;
using LANVIVIO.Kombajn.Services;
using Microsoft.Win32;
using VelreLio.KW1281Test.EDC15;

namespace LANVIVIO.Kombajn
{
    public partial class MainWindow : Window
    {
        private async Task<bool> StartRecoveryOperationAsync(string? approvedSha256, string file, FileOperation spec, string port, bool withoutBackupOrComparison)
        {
            string? tempApprovedBinary = null;
            FileStream? approvedInput = null;
            try
            {
                if (approvedSha256 != null)
                {
                    // The file is read once, so the hash check and the temporary copy use the same
                    // bytes even if the file on disk changes afterwards.
                    byte[] image = File.ReadAllBytes(file);
                    Edc15FlashChecksum.RequireWriteApproved(image, 0, approvedSha256);
                    if (spec.Engine.Equals("edc15kombajn", StringComparison.OrdinalIgnoreCase))
                    {
                        tempApprovedBinary = Path.Combine(Path.GetTempPath(), $"{StringTable.anX()}{Guid.NewGuid().ToString(StringTable.Bh())}{StringTable.StringAt452()}");
                        File.WriteAllBytes(tempApprovedBinary, image);
                        // While this handle is open, FileShare.Read lets the engine read the copy
                        // but makes any attempt to open it for writing fail, so the checked
                        // content can't be altered before the engine reads it.
                        approvedInput = File.Open(tempApprovedBinary, FileMode.Open, FileAccess.Read, FileShare.Read);
                        file = tempApprovedBinary;
                    }
                }

                string[] args = spec.BuildArguments(port, file);
                if (approvedSha256 != null && spec.Engine.Equals("me7exe", StringComparison.OrdinalIgnoreCase))
                    args = [.. args, $"--approved-binary-sha256={approvedSha256}"];
                if (withoutBackupOrComparison && spec.Engine.Equals("me7exe", StringComparison.OrdinalIgnoreCase))
                    args = [.. args, "--without-backup-or-comparison"];
                // The engine run's result becomes the method's result; the last argument is true
                // only for specs not marked Dangerous.
                return await RunEngineAsync(spec.Engine, args, spec.Name, true, false, !spec.Dangerous);
            }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or InvalidDataException)
            {
                AppendLog(StringTable.wn(), ex.Message);
                LocalizedMessageBox.Show(this, ex.Message, StringTable.anY(), MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                // The handle is released first because it doesn't share delete access, and
                // File.Delete would fail while it is held.
                approvedInput?.Dispose();
                if (tempApprovedBinary != null)
                {
                    // Delete failures are only logged, so cleanup can't replace the return value
                    // or an exception that is already propagating.
                    try { File.Delete(tempApprovedBinary); }
                    catch (IOException deleteError) { AppendLog(StringTable.wp(), StringTable.any() + deleteError.Message); }
                    catch (UnauthorizedAccessException deleteError) { AppendLog(StringTable.wp(), StringTable.any() + deleteError.Message); }
                }
            }
        }

        private enum Me71FlashWriteMode
        {
            Cancel,
            DifferentialC5,
            Full
        }

        private enum MemoryBackupChoice
        {
            Cancel,
            WithBackup,
            WithoutBackupOrComparison,
            WithoutBackup
        }
    }
}
