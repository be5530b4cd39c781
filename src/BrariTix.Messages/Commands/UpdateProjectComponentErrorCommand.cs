/*
 * Command that sets or clears a component's error state for a given cause. Because the constructor
 * is private, HasErrors is set only by WithError (true) or AsFixed (false).
 */
using MessageBus;

namespace BrariTix.Messages.Commands;

public sealed class UpdateProjectComponentErrorCommand : Command
{
    public Guid ComponentUId { get; }
    public bool HasErrors { get; }
    public ComponentErrorCause Cause { get; }

    private UpdateProjectComponentErrorCommand(
        Guid componentUId, 
        ComponentErrorCause cause,
        bool hasErrors = false)
    {
        ComponentUId = componentUId;
        Cause = cause;
        HasErrors = hasErrors;
    }

    public static UpdateProjectComponentErrorCommand WithError(
        Guid componentUId, 
        ComponentErrorCause cause)
    {
        return new UpdateProjectComponentErrorCommand(componentUId, cause, true);
    }
    
    /// <summary>
    /// The cause is required even when clearing, so the message states which kind of error is
    /// fixed.
    /// </summary>
    public static UpdateProjectComponentErrorCommand AsFixed(
        Guid componentUId, 
        ComponentErrorCause cause)
    {
        return new UpdateProjectComponentErrorCommand(componentUId, cause, false);
    }
}

/// <summary>
/// The causes a component error can be reported under.
/// </summary>
public enum ComponentErrorCause
{
    NameIntersection,
    EditorPlugin
}
