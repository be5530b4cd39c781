/*
 * Command asking for a footer message; the exception-only constructor stores an empty string for
 * Message, so Exception carries the content.
 */
using MessageBus;

namespace BrariTix.Messages.Commands;

public class AddMessageToFooter : Command
{
    public string Message { get; }
    public Exception? Exception { get; }

    public AddMessageToFooter(string message, Exception? exception = null) : base()
    {
        Message = message;
        Exception = exception;
    }
    
    public AddMessageToFooter(Exception exception) : base()
    {
        Message = string.Empty;
        Exception = exception;
    }
}
