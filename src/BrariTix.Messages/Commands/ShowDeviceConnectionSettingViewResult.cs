/*
 * Reply from the connection setting view: either a success that carries seven strings or a
 * cancellation. The private constructor lets instances come only from AsSuccess or AsCancelled.
 */
using MessageBus;

namespace BrariTix.Messages.Commands;

public sealed class ShowDeviceConnectionSettingViewResult : Message
{
    public string? User { get; }
    public string? Password { get; }
    public string? IpAddress { get; }
    public string? Port { get; }
    public string? TargetId { get; }
    public string? TargetVersion { get; }
    public string? Modification { get; }

    private ShowDeviceConnectionSettingViewResult(
        string? user,
        string? password,
        string? ipAddress,
        string? port,
        string? targetId,
        string? targetVersion,
        string? modification)
    {
        User = user;
        Password = password;
        IpAddress = ipAddress;
        Port = port;
        TargetId = targetId;
        TargetVersion = targetVersion;
        Modification = modification;
    }

    /// <summary>
    /// All seven parameters are non-nullable here, while every property is nullable, so null values
    /// belong to the cancelled form.
    /// </summary>
    public static ShowDeviceConnectionSettingViewResult AsSuccess(
        string user,
        string password,
        string ipAddress,
        string port,
        string targetId,
        string targetVersion,
        string modification)
    {
        return new ShowDeviceConnectionSettingViewResult(user, password, ipAddress, port, targetId, targetVersion, modification);
    }
    
    /// <summary>
    /// There is no status flag, so a receiver can tell cancellation only from the properties being
    /// null, e.g. User == null.
    /// </summary>
    public static ShowDeviceConnectionSettingViewResult AsCancelled() => new ShowDeviceConnectionSettingViewResult(null, null, null, null, null, null, null);
}
