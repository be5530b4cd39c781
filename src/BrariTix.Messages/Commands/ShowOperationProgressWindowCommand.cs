/*
 * Command to open a progress window for an operation, keyed by the same kind of OperationId that
 * CloseOperationProgressWindowCommand uses.
 */
using MessageBus;

namespace BrariTix.Messages.Commands;

public sealed class ShowOperationProgressWindowCommand : Command
{
    public ShowOperationProgressWindowCommand(Guid operationId, string message) : base()
    {
        OperationId = operationId;
        Message = message;
    }

    public Guid OperationId { get; }
    public string Message { get; }
}
