/*
 * Outcome of an editor-tab open request, sent as a bus message; the two factories set a private
 * failure flag that Handle branches on.
 */
using MessageBus;

namespace BrariTix.Messages.CommandResults;

public sealed class OpenComponentEditorTabResult : Message
{
    private readonly bool _isFailure;

    private OpenComponentEditorTabResult(bool isFailure) => _isFailure = isFailure;

    public static OpenComponentEditorTabResult AsSuccess() => new(false);
    
    public static OpenComponentEditorTabResult AsFailure() => new(true);

    /// <summary>
    /// Calls only one callback and returns its task without awaiting it.
    /// </summary>
    public Task Handle(Func<Task> onOk, Func<Task> onFailure) => _isFailure ? onFailure() : onOk();
}
