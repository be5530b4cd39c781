/*
 * Command marking one component, found by its Guid, as unavailable, with an error message and
 * title; none of the arguments are checked.
 */
using MessageBus;

namespace BrariTix.Messages.Commands;

public class MarkComponentAsUnavailableCommand : Command
{
    public MarkComponentAsUnavailableCommand(Guid componentUId, string errorMessage, string errorTitle)
    {
        ComponentUId = componentUId;
        ErrorMessage = errorMessage;
        ErrorTitle = errorTitle;
    }

    public Guid ComponentUId { get; }
    public string ErrorMessage { get; }
    public string ErrorTitle { get; }
}
