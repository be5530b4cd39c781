/*
 * Command to show a notification with a message and a header; it is an Error notification unless
 * another kind is passed.
 */
using MessageBus;

namespace BrariTix.Messages.Commands;

public sealed class ShowNotificationCommand : Command
{
    public string Header { get; }
    public string Message { get; }
    public NotificationKind Type { get; }

    public ShowNotificationCommand(string message,
        string header, 
        NotificationKind type = NotificationKind.Error) : base()
    {
        Message = message;
        Header = header;
        Type = type;
    }
}

/// <summary>
/// The four kinds a ShowNotificationCommand can carry.
/// </summary>
public enum NotificationKind
{
    Information,
    Warning,
    Success,
    Error
}
