/*
 * Command reporting the error state of one program link of a task component, along with an image.
 * The constructor validates its arguments before assigning them, so every instance has a non-empty
 * id, a non-negative order, a non-blank link name and a non-empty image. The error message and
 * title may still be null.
 */
using System.Collections.Immutable;
using MessageBus;

namespace BrariTix.Messages.Commands;

public sealed class UpdateProgramLinkErrorCommand : Command
{
    public Guid TaskComponentUId { get; }
    public string? ErrorMessage { get; }
    public string? ErrorTitle { get; }
    public int ProgramOrder { get; }
    public string LinkName { get; }
    public ImmutableArray<byte> Image { get; }

    public UpdateProgramLinkErrorCommand(
        Guid taskComponentUId, 
        int programOrder,
        string? errorMessage, 
        string? errorTitle, 
        string linkName,
        ImmutableArray<byte> image)
    {
        // Each check passes a null message, so the default text is used and only the parameter
        // name tells which argument failed.
        if (taskComponentUId == Guid.Empty)
            throw new ArgumentException(null, nameof(taskComponentUId));
        // Zero is accepted; for example, -1 throws.
        if (int.IsNegative(programOrder))
            throw new ArgumentException(null, nameof(programOrder));
        // Null, "" or whitespace such as "  " all throw.
        if (string.IsNullOrWhiteSpace(linkName))
            throw new ArgumentException(null, nameof(linkName));
        if (image.IsEmpty)
            throw new ArgumentException(null, nameof(image));
        
        TaskComponentUId = taskComponentUId;
        ErrorMessage = errorMessage;
        ErrorTitle = errorTitle;
        LinkName = linkName;
        Image = image;
        ProgramOrder = programOrder;
    }
}
