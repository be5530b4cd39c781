/*
 * Pairs a target file name with a device target's unique id, storing both strings unchecked.
 */
namespace BrariTix.Messages;

public class DeviceTarget
{
    public string TargetFileName { get; }
    public string DeviceTargetUniqueId { get; }

    public DeviceTarget(string targetFileName, string deviceTargetUniqueId)
    {
        TargetFileName = targetFileName;
        DeviceTargetUniqueId = deviceTargetUniqueId;
    }
}
