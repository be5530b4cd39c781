/*
 * Command naming the operation whose progress window should close.
 */
using MessageBus;

namespace BrariTix.Messages.Commands;

public sealed class CloseOperationProgressWindowCommand : Command
{
    public CloseOperationProgressWindowCommand(Guid operationId) => OperationId = operationId;
    
    public Guid OperationId { get; }
}
