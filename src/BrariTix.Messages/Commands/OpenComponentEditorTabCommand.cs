/*
 * Command to open an editor tab for a project component, chosen by plugin URN and component Guid,
 * whose header holds the channel an OpenComponentEditorTabResult goes back on.
 */
using UniformResourceName;
using MessageBus;
using MessageBus.MessageHeaders;
using BrariTix.Messages.CommandResults;

namespace BrariTix.Messages.Commands;

public sealed class OpenComponentEditorTabCommand : Command<ReturnAddressHeader<OpenComponentEditorTabResult>>
{
    public OpenComponentEditorTabCommand(
        IMessageChannel<OpenComponentEditorTabResult> returnChannel,
        Urn pluginUrn,
        Guid projectComponentUId
    ) : base(new ReturnAddressHeader<OpenComponentEditorTabResult>(returnChannel))
    {
        PluginUrn = pluginUrn;
        ProjectComponentUId = projectComponentUId;
    }


    public Urn PluginUrn { get; }
    public Guid ProjectComponentUId { get; }
}
