/*
 * Builds the list of selectable ports and answers questions about one COM port's device. GetPorts
 * reads COM names from the SERIALCOMM registry map. It takes descriptions first from SetupAPI
 * device properties and then from a scan of the Enum registry tree. It drops ports whose device
 * instance ID starts with BTHENUM, attaches each port's FTDIBUS instance ID, and puts Hex USB
 * devices ahead of the COM ports. Each SetupAPI scan opens a device list for the ports setup class
 * held in portsClass, walks it by index, and destroys the list in a finally block. GetHexPorts
 * sets the shared HexDiscoveryStatus on every call.
 */
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.Json;
using Lanvivio.Kombajn;
using Lanvivio.RossTech;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace LANVIVIO.Kombajn.Services;

internal static partial class PortService
{
    /// <summary>
    /// Passed to SetupDiGetClassDevs so that the list holds only devices that are present.
    /// </summary>
    private const uint DigcfPresent = 0x00000002;
    private const uint SpdrpDeviceDesc = 0x00000000;
    private const uint SpdrpFriendlyName = 0x0000000c;
    /// <summary>
    /// SetupDiGetClassDevs and SetupDiOpenDevRegKey return this handle value when they fail.
    /// </summary>
    private static readonly nint InvalidHandleValue = new(-1);

    /// <summary>
    /// Null after a successful Hex listing, otherwise the message of the exception GetHexPorts
    /// caught; it is current only after GetPorts has run.
    /// </summary>
    internal static string? HexDiscoveryStatus { get; private set; }

    /// <summary>
    /// Managed layout of SP_DEVINFO_DATA. Size must be set to the marshalled size before every
    /// SetupDiEnumDeviceInfo call, which is why each loop builds a fresh instance; the nint field
    /// makes that size depend on pointer width.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct SpDevinfoData
    {
        public uint Size;
        public Guid ClassGuid;
        public uint DevInst;
        public nint Reserved;
    }

    [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern nint SetupDiGetClassDevs(ref Guid classGuid, string? enumerator, nint parentWindow, uint flags);

    [DllImport("setupapi.dll", SetLastError = true)]
    private static extern bool SetupDiEnumDeviceInfo(nint deviceInfoSet, uint memberIndex, ref SpDevinfoData deviceInfoData);

    [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool SetupDiGetDeviceRegistryProperty(nint deviceInfoSet, ref SpDevinfoData deviceInfoData, uint property, out uint propertyRegDataType, System.Text.StringBuilder? propertyBuffer, uint propertyBufferSize, out uint requiredSize);

    [DllImport("setupapi.dll", SetLastError = true)]
    private static extern bool SetupDiDestroyDeviceInfoList(nint deviceInfoSet);

    [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool SetupDiGetDeviceInstanceId(nint deviceInfoSet, ref SpDevinfoData deviceInfoData, System.Text.StringBuilder deviceInstanceId, uint deviceInstanceIdSize, out uint requiredSize);

    [DllImport("setupapi.dll", SetLastError = true)]
    private static extern nint SetupDiOpenDevRegKey(nint deviceInfoSet, ref SpDevinfoData deviceInfoData, uint scope, uint hardwareProfile, uint keyType, uint access);

    /// <summary>
    /// Null arguments simply fail to match, so two nulls give false.
    /// </summary>
    internal static bool IsFtdiDriver(string? service, string? enumerator) =>
        string.Equals(service, "FTDIBUS", StringComparison.OrdinalIgnoreCase) ||
        string.Equals(enumerator, "FTDIBUS", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// The whole name must match, ignoring case: "com3" passes, while "COM3:" and "COM" do not.
    /// </summary>
    internal static bool IsComPort(string portName) => PortName().IsMatch(portName);

    /// <summary>
    /// The FTDIBUS check runs first, so a device whose service is FTDIBUS and whose instance ID
    /// also starts with FTDIBUS\VID_0403 yields KklwFtdi. A service of "libusb0" alone yields
    /// KklwStd, and no match at all yields null.
    /// </summary>
    internal static string? ClassifyInterfaceEngine(string? service, string? enumerator, string? instanceId)
    {
        if (IsFtdiDriver(service, enumerator))
            return KombajnCommands.KklwFtdi;
        if (string.Equals(service, "ROSSTECHHEX", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(service, "ROSSTECH", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(service, "libusb0", StringComparison.OrdinalIgnoreCase) ||
            instanceId?.StartsWith(@"USB\VID_0403", StringComparison.OrdinalIgnoreCase) == true ||
            instanceId?.StartsWith(@"FTDIBUS\VID_0403", StringComparison.OrdinalIgnoreCase) == true)
        {
            return KombajnCommands.KklwStd;
        }

        return null;
    }

    /// <summary>
    /// Returns null for a non-COM name or when no present device has that PortName; SetupAPI
    /// failures, including a device key that cannot be opened, surface as Win32Exception.
    /// </summary>
    internal static string? ReadInterfaceEngine(string port)
    {
        if (!IsComPort(port))
            return null;

        var portsClass = Guid.Parse("4d36e978-e325-11ce-bfc1-08002be10318");
        var deviceSet = SetupDiGetClassDevs(ref portsClass, null, nint.Zero, DigcfPresent);
        if (deviceSet == InvalidHandleValue)
            throw new Win32Exception(Marshal.GetLastWin32Error());
        try
        {
            // The index has no upper bound; the loop ends only through the failure branch, where
            // error 259 means the list is exhausted.
            for (uint index = 0; ; index++)
            {
                var data = new SpDevinfoData { Size = (uint)Marshal.SizeOf<SpDevinfoData>() };
                if (!SetupDiEnumDeviceInfo(deviceSet, index, ref data))
                {
                    var error = Marshal.GetLastWin32Error();
                    if (error != 259) // ERROR_NO_MORE_ITEMS
                        throw new Win32Exception(error);
                    return null;
                }

                // The first device whose PortName equals the requested port, ignoring case,
                // decides the result.
                using var deviceKey = OpenDeviceParameters(deviceSet, ref data, writable: false);
                if (!string.Equals(deviceKey.GetValue("PortName") as string, port, StringComparison.OrdinalIgnoreCase))
                    continue;

                var instanceBuffer = new System.Text.StringBuilder(512);
                if (!SetupDiGetDeviceInstanceId(deviceSet, ref data, instanceBuffer, (uint)instanceBuffer.Capacity, out _))
                    throw new Win32Exception(Marshal.GetLastWin32Error());

                return ClassifyInterfaceEngine(
                    ReadSetupProperty(deviceSet, ref data, 0x00000004), // SPDRP_SERVICE
                    ReadSetupProperty(deviceSet, ref data, 0x00000016), // SPDRP_ENUMERATOR_NAME
                    instanceBuffer.ToString());
            }
        }
        finally
        {
            SetupDiDestroyDeviceInfoList(deviceSet);
        }
    }

    internal static bool IsKnownNonLanvivioSerialDevice(string? instanceId) =>
        !string.IsNullOrWhiteSpace(instanceId) &&
        instanceId.StartsWith(@"BTHENUM", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// The key is opened read-only and disposed at once; it serves only as proof that an FTDIBUS
    /// device owns the port. The listed exceptions give null, and any others propagate.
    /// </summary>
    internal static string? ReadFtdiInstanceId(string portName)
    {
        try
        {
            using var key = OpenFtdiParameters(portName, null, writable: false, out var instanceId);
            return key is null ? null : instanceId;
        }
        catch (Exception ex) when (ex is Win32Exception or UnauthorizedAccessException or System.Security.SecurityException or IOException)
        {
            return null;
        }
    }

    /// <summary>
    /// True only if the selection supports boot mode and a fresh read for its port returns the same
    /// instance ID. If another device now holds that COM name, or the read gives null, the result
    /// is false.
    /// </summary>
    internal static bool IsCurrentBootPort(SerialPortInfo? selected, Func<string, string?> readInstanceId) =>
        selected is { SupportsBootMode: true } &&
        string.Equals(selected.FtdiInstanceId, readInstanceId(selected.PortName), StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// The caller owns and must dispose the returned key. Null means the name is not COMn, no
    /// FTDIBUS device has that PortName, or the device's instance ID differs from expectedInstance;
    /// in that last case instanceId still holds the ID that was found.
    /// </summary>
    internal static RegistryKey? OpenFtdiParameters(string portName, string? expectedInstance, bool writable, out string instanceId)
    {
        instanceId = string.Empty;
        if (!PortName().IsMatch(portName))
            return null;

        var portsClass = Guid.Parse("4d36e978-e325-11ce-bfc1-08002be10318");
        var deviceSet = SetupDiGetClassDevs(ref portsClass, null, nint.Zero, DigcfPresent);
        if (deviceSet == InvalidHandleValue)
            throw new Win32Exception(Marshal.GetLastWin32Error());
        try
        {
            for (uint index = 0; ; index++)
            {
                var data = new SpDevinfoData { Size = (uint)Marshal.SizeOf<SpDevinfoData>() };
                if (!SetupDiEnumDeviceInfo(deviceSet, index, ref data))
                {
                    var error = Marshal.GetLastWin32Error();
                    if (error != 259) // ERROR_NO_MORE_ITEMS
                        throw new Win32Exception(error);
                    return null;
                }

                // Devices without the FTDIBUS service or enumerator are skipped before their key
                // is opened, so their keys cannot throw here.
                if (!IsFtdiDriver(
                        ReadSetupProperty(deviceSet, ref data, 0x00000004), // SPDRP_SERVICE
                        ReadSetupProperty(deviceSet, ref data, 0x00000016))) // SPDRP_ENUMERATOR_NAME
                {
                    continue;
                }

                // This read-only handle is disposed when the iteration ends; the key returned
                // below is a separate handle opened with the requested access.
                using var deviceKey = OpenDeviceParameters(deviceSet, ref data, writable: false);
                if (!string.Equals(deviceKey.GetValue("PortName") as string, portName, StringComparison.OrdinalIgnoreCase))
                    continue;

                var buffer = new System.Text.StringBuilder(512);
                if (!SetupDiGetDeviceInstanceId(deviceSet, ref data, buffer, (uint)buffer.Capacity, out _))
                    throw new Win32Exception(Marshal.GetLastWin32Error());

                instanceId = buffer.ToString();
                if (expectedInstance is not null && !instanceId.Equals(expectedInstance, StringComparison.OrdinalIgnoreCase))
                    return null;

                return OpenDeviceParameters(deviceSet, ref data, writable);
            }
        }
        finally
        {
            SetupDiDestroyDeviceInfoList(deviceSet);
        }
    }

    /// <summary>
    /// On success the SafeRegistryHandle belongs to the returned RegistryKey, so disposing that key
    /// closes it. If FromHandle throws, the handle is disposed here before the exception is
    /// rethrown.
    /// </summary>
    private static RegistryKey OpenDeviceParameters(nint deviceSet, ref SpDevinfoData device, bool writable)
    {
        const uint globalConfiguration = 0x00000001; // DICS_FLAG_GLOBAL
        const uint deviceParameters = 0x00000001; // DIREG_DEV
        const uint keyRead = 0x00020019; // KEY_READ
        const uint setValue = 0x00000002; // KEY_SET_VALUE

        var handle = SetupDiOpenDevRegKey(deviceSet, ref device, globalConfiguration, 0,
            deviceParameters, keyRead | (writable ? setValue : 0));
        if (handle == InvalidHandleValue)
            throw new Win32Exception(Marshal.GetLastWin32Error());

        var safeHandle = new SafeRegistryHandle(handle, ownsHandle: true);
        try
        {
            return RegistryKey.FromHandle(safeHandle);
        }
        catch
        {
            safeHandle.Dispose();
            throw;
        }
    }

    /// <summary>
    /// COM names are upper-cased and de-duplicated, so "com3" and "COM3" give one entry. They are
    /// ordered numerically: COM10, COM3 and COM2 become COM2, COM3, COM10, where string order would
    /// put COM10 first. If the SERIALCOMM key is missing, only Hex ports remain.
    /// </summary>
    public static IReadOnlyList<SerialPortInfo> GetPorts()
    {
        var ports = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        using var serialMap = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
        if (serialMap is not null)
        {
            foreach (var name in serialMap.GetValueNames())
            {
                if (serialMap.GetValue(name) is string port && PortName().IsMatch(port))
                    ports.Add(port.ToUpperInvariant());
            }
        }

        // A port with no description from either source is shown as Strings.UnknownDevice.
        var descriptions = ReadDeviceDescriptions(ports);
        var excluded = ReadKnownNonLanvivioComPorts(ports);
        var serialPorts = ports
            .Where(port => !excluded.Contains(port))
            .OrderBy(PortNumber)
            .ThenBy(x => x)
            .Select(port => new SerialPortInfo(port, descriptions.GetValueOrDefault(port, Strings.UnknownDevice))
            {
                FtdiInstanceId = ReadFtdiInstanceId(port),
            })
            .ToArray();

        return [.. GetHexPorts(), .. serialPorts];
    }

    /// <summary>
    /// Only the listed exception types become an empty list plus a status message; any other
    /// exception propagates out of GetPorts.
    /// </summary>
    private static IReadOnlyList<SerialPortInfo> GetHexPorts()
    {
        try
        {
            using var usb = new RossTechUsbApi();
            var ports = MapHexPorts(usb.List());
            // Cleared only after listing and mapping succeed, so a failure keeps its message
            // instead.
            HexDiscoveryStatus = null;
            return ports;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or PlatformNotSupportedException or Win32Exception or BadImageFormatException or EntryPointNotFoundException or DllNotFoundException)
        {
            // Never interpret a Ross-Tech USB failure as "no Hex enrolled";
            // the reason is kept in HexDiscoveryStatus.
            HexDiscoveryStatus = ex.Message;
            return [];
        }
    }

    /// <summary>
    /// A serial is counted across all input devices, so if two devices report "A", both are
    /// dropped, even when one of them fails HexPort.Supported. Devices are sorted by ordinal
    /// serial, and the description uses Left when bit 0 of Flags is set and Right otherwise.
    /// </summary>
    internal static IReadOnlyList<SerialPortInfo> MapHexPorts(IReadOnlyList<HexUsbDevice> devices) =>
        devices.Where(HexPort.Supported)
            .Where(d => devices.Count(other => other.Serial == d.Serial) == 1)
            .OrderBy(d => d.Serial, StringComparer.Ordinal)
            .Select(d => new SerialPortInfo(HexPort.Prefix + d.Serial, Strings.PortHex((d.Flags & 1u) != 0 ? Strings.Left : Strings.Right)))
            .ToArray();

    /// <summary>
    /// Returns the ports from the given set whose device instance ID starts with BTHENUM. If the
    /// device list cannot be opened, the result is empty and nothing is excluded. Any enumeration
    /// failure ends the loop, not only the end of the list.
    /// </summary>
    private static HashSet<string> ReadKnownNonLanvivioComPorts(HashSet<string> ports)
    {
        var excluded = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var portsClass = Guid.Parse("4d36e978-e325-11ce-bfc1-08002be10318");
        var deviceSet = SetupDiGetClassDevs(ref portsClass, null, nint.Zero, DigcfPresent);
        if (deviceSet == InvalidHandleValue) return excluded;
        try
        {
            for (uint index = 0; ; index++)
            {
                var data = new SpDevinfoData { Size = (uint)Marshal.SizeOf<SpDevinfoData>() };
                if (!SetupDiEnumDeviceInfo(deviceSet, index, ref data)) break;
                try
                {
                    using var deviceKey = OpenDeviceParameters(deviceSet, ref data, writable: false);
                    // The check uses the set's case-insensitive comparer, so a registry value of
                    // "com4" matches "COM4".
                    if (deviceKey.GetValue("PortName") is not string port || !ports.Contains(port)) continue;
                    var instanceBuffer = new System.Text.StringBuilder(512);
                    // If the instance ID cannot be read, the port is kept.
                    if (SetupDiGetDeviceInstanceId(deviceSet, ref data, instanceBuffer, (uint)instanceBuffer.Capacity, out _) &&
                        IsKnownNonLanvivioSerialDevice(instanceBuffer.ToString()))
                        excluded.Add(port);
                }
                catch (Exception ex) when (ex is Win32Exception or UnauthorizedAccessException or System.Security.SecurityException or IOException)
                {
                    // A damaged or inaccessible device parameter key cannot prove the port is non-LANVIVIO.
                }
            }
        }
        finally { SetupDiDestroyDeviceInfoList(deviceSet); }
        return excluded;
    }

    /// <summary>
    /// SetupAPI descriptions come first and the registry scan fills only ports still missing. A
    /// scan exception is swallowed only while some port lacks a description; otherwise it
    /// propagates. Exceptions from the SetupAPI pass are not caught here.
    /// </summary>
    private static Dictionary<string, string> ReadDeviceDescriptions(HashSet<string> ports)
    {
        var result = ReadPresentDeviceDescriptions(ports);
        try
        {
            using var root = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum");
            if (root is not null)
                ScanDeviceTree(root, ports, result, depth: 0);
        }
        catch (Exception) when (result.Count < ports.Count) { }

        return result;
    }

    /// <summary>
    /// For example, "USB Serial Port (COM5)" gives key COM5 and the description "USB Serial Port".
    /// A later device that names the same port overwrites an earlier one. Text without "(COMn)" is
    /// ignored.
    /// </summary>
    private static Dictionary<string, string> ReadPresentDeviceDescriptions(HashSet<string> ports)
    {
        var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var portsClass = Guid.Parse("4d36e978-e325-11ce-bfc1-08002be10318");
        var deviceSet = SetupDiGetClassDevs(ref portsClass, null, nint.Zero, DigcfPresent);
        if (deviceSet == InvalidHandleValue)
            return result;

        try
        {
            for (uint index = 0; ; index++)
            {
                var data = new SpDevinfoData { Size = (uint)Marshal.SizeOf<SpDevinfoData>() };
                if (!SetupDiEnumDeviceInfo(deviceSet, index, ref data))
                    break;

                // ReadSetupProperty returns null on failure, which makes the device description
                // the fallback when no friendly name is present.
                var text = ReadSetupProperty(deviceSet, ref data, SpdrpFriendlyName)
                    ?? ReadSetupProperty(deviceSet, ref data, SpdrpDeviceDesc);
                if (string.IsNullOrWhiteSpace(text))
                    continue;

                var match = ComInFriendlyName().Match(text);
                if (!match.Success)
                    continue;

                var port = match.Groups["port"].Value.ToUpperInvariant();
                if (ports.Contains(port))
                    result[port] = CleanDescription(text, port);
            }
        }
        finally
        {
            SetupDiDestroyDeviceInfoList(deviceSet);
        }

        return result;
    }

    /// <summary>
    /// The buffer holds 512 characters, and its size is passed in bytes (512 × 2 = 1024). Any
    /// failure, such as an absent property, yields null.
    /// </summary>
    private static string? ReadSetupProperty(nint deviceSet, ref SpDevinfoData device, uint property)
    {
        var buffer = new System.Text.StringBuilder(512);
        if (!SetupDiGetDeviceRegistryProperty(deviceSet, ref device, property, out _, buffer, (uint)(buffer.Capacity * sizeof(char)), out _))
            return null;
        return buffer.ToString();
    }

    /// <summary>
    /// A depth-first walk over keys from depth 0 to 4 that stops once every port has a description.
    /// The first description found for a port wins, and SetupAPI results also win because of the
    /// ContainsKey check.
    /// </summary>
    private static void ScanDeviceTree(RegistryKey key, HashSet<string> ports, Dictionary<string, string> result, int depth)
    {
        if (depth > 4 || result.Count == ports.Count)
            return;

        // FriendlyName is preferred over DeviceDesc as the port description.
        try
        {
            using (var deviceParameters = key.OpenSubKey(@"Device Parameters"))
            {
                var port = deviceParameters?.GetValue("PortName") as string;
                if (port is not null && ports.Contains(port) && !result.ContainsKey(port))
                {
                    var description = key.GetValue("FriendlyName") as string ??
                                      key.GetValue("DeviceDesc") as string ?? Strings.UnknownDevice;
                    result[port] = CleanDescription(description, port);
                }
            }

            // An access exception ends the scan of the current key, including its remaining
            // children; the parent's loop then continues with the next sibling.
            foreach (var childName in key.GetSubKeyNames())
            {
                using var child = key.OpenSubKey(childName);
                if (child is not null)
                    ScanDeviceTree(child, ports, result, depth + 1);
            }
        }
        catch (System.Security.SecurityException)
        {
            // Windows can hide selected device-setup subtrees from non-administrative reads.
        }
        catch (UnauthorizedAccessException)
        {
        }
    }

    /// <summary>
    /// Keeps the text after the last ';' and then removes "(COMn)" together with its leading
    /// whitespace, ignoring case: "a;USB Serial Port (COM5)" becomes "USB Serial Port". A trailing
    /// ';' leaves the text unchanged, and blank text becomes UnknownDevice.
    /// </summary>
    private static string CleanDescription(string description, string port)
    {
        var comIndex = description.LastIndexOf(';');
        if (comIndex >= 0 && comIndex + 1 < description.Length)
            description = description[(comIndex + 1)..];

        description = System.Text.RegularExpressions.Regex.Replace(
            description,
            @"\s*\(" + System.Text.RegularExpressions.Regex.Escape(port) + @"\)",
            string.Empty,
            System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();

        return string.IsNullOrWhiteSpace(description) ? Strings.UnknownDevice : description;
    }

    /// <summary>
    /// Callers pass names that matched ^COM\d+$, so the digits start at index 3. A number too large
    /// for int gives int.MaxValue, which sorts that port last, and ThenBy then orders those ports
    /// by name.
    /// </summary>
    private static int PortNumber(string port) =>
        int.TryParse(port.AsSpan(3), out var number) ? number : int.MaxValue;

    [System.Text.RegularExpressions.GeneratedRegex(@"^COM\d+$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)]
    private static partial System.Text.RegularExpressions.Regex PortName();

    /// <summary>
    /// Finds the first "(COMn)" anywhere in the text, ignoring case.
    /// </summary>
    [System.Text.RegularExpressions.GeneratedRegex(@"\((?<port>COM\d+)\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase)]
    private static partial System.Text.RegularExpressions.Regex ComInFriendlyName();
}
