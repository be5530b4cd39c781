/*
 * Command that opens the device connection setting view, prefilled with user, password, address
 * and port strings; the caller passes the return-address header through which a
 * ShowDeviceConnectionSettingViewResult is delivered.
 */
using MessageBus;
using MessageBus.MessageHeaders;

namespace BrariTix.Messages.Commands;

public sealed class ShowDeviceConnectionSettingViewCommand : Command<ReturnAddressHeader<ShowDeviceConnectionSettingViewResult>>
{
    public string User { get; }
    public string Password { get; }
    public string IpAddress { get; }
    public string Port { get; }

    public ShowDeviceConnectionSettingViewCommand(
        string user,
        string password,
        string ipAddress,
        string port,
        ReturnAddressHeader<ShowDeviceConnectionSettingViewResult> header) 
        : base(header)
    {
        User = user;
        Password = password;
        IpAddress = ipAddress;
        Port = port;
    }
}
