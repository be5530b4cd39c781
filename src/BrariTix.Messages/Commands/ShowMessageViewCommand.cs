/*
 * Command to show a message view with text, an icon that defaults to Info, and a header that may
 * be null.
 */
using MessageBus;

namespace BrariTix.Messages.Commands;

public sealed class ShowMessageViewCommand : Command
{
    public MessageIcon Icon { get; }
    public string Message { get; }
    public string? Header { get; }

    public ShowMessageViewCommand(string message, MessageIcon icon = MessageIcon.Info, string? header = null) : base()
    {
        Message = message;
        Icon = icon;
        Header = header;
    }
}

public enum MessageIcon
{
    Info,
    Warning,
    Error
}
