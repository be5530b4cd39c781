/*
 * Checks that BrariTix messages keep the values they were built with after a trip through a bus,
 * along with the defaults, factory methods and argument checks of some commands. Every test routes
 * its message through Deliver. The two commands that expect answers also have replies sent on
 * their return channels and read back in order.
 */
using System.Collections.Immutable;
using BrariTix.Messages.CommandResults;
using BrariTix.Messages.Commands;
using BrariTix.Messages.Events;
using FunctionalCollections;
using MessageBus;
using MessageBus.MessageHeaders;
using UniformResourceName;

namespace BrariTix.Messages.Tests;

public class JobTests
{
    /// <summary>
    /// Three nonempty bytes, which the link-error command accepts; an empty array is refused as
    /// image.
    /// </summary>
    private static readonly ImmutableArray<byte> Image = [1, 2, 3];

    /// <summary>
    /// Sends the message onto a fresh bus typed as the Message base and casts what comes back, so a
    /// message must survive transport as a plain Message. Each call builds its own channel, so
    /// deliveries from different tests never mix.
    /// </summary>
    private static async Task<T> Deliver<T>(T message) where T : Message
    {
        var bus = new MessageChannel<Message>();
        await bus.Send(message);
        return (T)await bus.Receive();
    }

    [Fact]
    public async Task OpenComponentEditorTab_IsAnsweredOnTheReturnChannel()
    {
        var replies = new MessageChannel<OpenComponentEditorTabResult>();
        var componentId = Guid.NewGuid();

        var command = await Deliver(new OpenComponentEditorTabCommand(replies, new Urn("urn:braritix:ladder-editor"), componentId));
        Assert.Equal(new Urn("urn:braritix:ladder-editor"), command.PluginUrn);
        Assert.Equal(componentId, command.ProjectComponentUId);
        await command.Header.ReturnChannel.Send(OpenComponentEditorTabResult.AsSuccess());
        // Both results queue on the same channel and come back first in, first out, so the
        // handlers record ok and then failure.
        await command.Header.ReturnChannel.Send(OpenComponentEditorTabResult.AsFailure());

        var handled = new List<string>();
        for (var i = 0; i < 2; i++)
            await (await replies.Receive()).Handle(
                () => { handled.Add("ok"); return Task.CompletedTask; },
                () => { handled.Add("failure"); return Task.CompletedTask; });
        Assert.Equal(["ok", "failure"], handled);
    }

    [Fact]
    public async Task ShowDeviceConnectionSettingView_AnswersSavedOrCancelled()
    {
        var replies = new MessageChannel<ShowDeviceConnectionSettingViewResult>();
        var command = await Deliver(new ShowDeviceConnectionSettingViewCommand("admin", "secret", "127.0.0.1", "502",
            new ReturnAddressHeader<ShowDeviceConnectionSettingViewResult>(replies)));
        // The success reply echoes the four connection values read from the received command,
        // which proves they arrived intact.
        await command.Header.ReturnChannel.Send(ShowDeviceConnectionSettingViewResult.AsSuccess(
            command.User, command.Password, command.IpAddress, command.Port, "plc-1", "2.1", "standard"));
        await command.Header.ReturnChannel.Send(ShowDeviceConnectionSettingViewResult.AsCancelled());

        var saved = await replies.Receive();
        Assert.Equal(("admin", "secret", "127.0.0.1", "502", "plc-1", "2.1", "standard"),
            (saved.User, saved.Password, saved.IpAddress, saved.Port, saved.TargetId, saved.TargetVersion, saved.Modification));
        // A cancelled result carries no values: all seven fields are expected to be null.
        var cancelled = await replies.Receive();
        Assert.All([cancelled.User, cancelled.Password, cancelled.IpAddress, cancelled.Port, cancelled.TargetId, cancelled.TargetVersion, cancelled.Modification],
            Assert.Null);
    }

    [Fact]
    public async Task ShowNotification_IsAnErrorWhenNoKindIsGiven()
    {
        // No kind is passed, so the command is expected to fall back to Error, and the second
        // argument lands in Header.
        var command = await Deliver(new ShowNotificationCommand("Disk full", "Save"));

        Assert.Equal(("Disk full", "Save", NotificationKind.Error), (command.Message, command.Header, command.Type));
    }

    [Fact]
    public async Task ShowMessageView_ShowsInfoWithoutHeaderWhenNotGiven()
    {
        var command = await Deliver(new ShowMessageViewCommand("Project saved"));

        Assert.Equal(("Project saved", MessageIcon.Info, null), (command.Message, command.Icon, command.Header));
    }

    [Fact]
    public async Task AddMessageToFooter_CarriesTextAndException_AndEmptyTextFromAnExceptionAlone()
    {
        var exception = new InvalidOperationException("lost connection");
        var withText = await Deliver(new AddMessageToFooter("Upload failed", exception));
        // When built from the exception alone, the footer message is expected to be empty, not the
        // exception's own text.
        var fromException = await Deliver(new AddMessageToFooter(exception));

        Assert.Equal(("Upload failed", exception), (withText.Message, withText.Exception));
        Assert.Equal((string.Empty, exception), (fromException.Message, fromException.Exception));
    }

    [Fact]
    public async Task OperationProgressWindow_IsClosedByTheOperationIdItWasShownWith()
    {
        var operationId = Guid.NewGuid();
        var show = await Deliver(new ShowOperationProgressWindowCommand(operationId, "Compiling"));
        // The close command is built only from the id used to show the window, so the two ids must
        // match.
        var close = await Deliver(new CloseOperationProgressWindowCommand(operationId));

        Assert.Equal("Compiling", show.Message);
        Assert.Equal(show.OperationId, close.OperationId);
    }

    [Fact]
    public async Task MarkComponentAsUnavailable_CarriesComponentAndError()
    {
        var componentId = Guid.NewGuid();
        var command = await Deliver(new MarkComponentAsUnavailableCommand(componentId, "Plugin missing", "Unavailable"));

        Assert.Equal((componentId, "Plugin missing", "Unavailable"), (command.ComponentUId, command.ErrorMessage, command.ErrorTitle));
    }

    [Fact]
    public async Task UpdateProgramLinkError_CarriesItsValues()
    {
        var componentId = Guid.NewGuid();
        // A program order of 0 is accepted; the argument test shows -1 is refused, so 0 is the
        // lowest valid order.
        var command = await Deliver(new UpdateProgramLinkErrorCommand(componentId, 0, "Not found", "Link error", "Main", Image));

        Assert.Equal((componentId, 0, "Not found", "Link error", "Main"),
            (command.TaskComponentUId, command.ProgramOrder, command.ErrorMessage, command.ErrorTitle, command.LinkName));
        Assert.Equal(Image, command.Image);
    }

    [Fact]
    public void UpdateProgramLinkError_RefusesEachInvalidArgumentByName()
    {
        // Passes null for the error message and title in every case, so the command is expected to
        // accept those nulls. Assert.Throws checks the exact type, so a subclass such as
        // ArgumentNullException would fail the test.
        string? Refused(Guid id, int order, string linkName, ImmutableArray<byte> image) =>
            Assert.Throws<ArgumentException>(() => new UpdateProgramLinkErrorCommand(id, order, null, null, linkName, image)).ParamName;

        // Each case breaks one argument only, so the reported ParamName names it: an empty Guid, a
        // negative order, a whitespace link name, an empty image.
        Assert.Equal("taskComponentUId", Refused(Guid.Empty, 0, "Main", Image));
        Assert.Equal("programOrder", Refused(Guid.NewGuid(), -1, "Main", Image));
        Assert.Equal("linkName", Refused(Guid.NewGuid(), 0, " ", Image));
        Assert.Equal("image", Refused(Guid.NewGuid(), 0, "Main", []));
    }

    [Fact]
    public async Task UpdateProjectComponentError_IsRaisedOrFixed()
    {
        var componentId = Guid.NewGuid();
        // WithError and AsFixed share an id and differ only in HasErrors, true when raised and
        // false when fixed, while the cause given is kept.
        var raised = await Deliver(UpdateProjectComponentErrorCommand.WithError(componentId, ComponentErrorCause.NameIntersection));
        var fixedOne = await Deliver(UpdateProjectComponentErrorCommand.AsFixed(componentId, ComponentErrorCause.EditorPlugin));

        Assert.Equal((componentId, true, ComponentErrorCause.NameIntersection), (raised.ComponentUId, raised.HasErrors, raised.Cause));
        Assert.Equal((componentId, false, ComponentErrorCause.EditorPlugin), (fixedOne.ComponentUId, fixedOne.HasErrors, fixedOne.Cause));
    }

    [Fact]
    public async Task ProjectCreationStarted_CarriesTheDeviceTargetsInOrder()
    {
        var projectId = Guid.NewGuid();
        // Prepend puts each item in front, so b goes in first and a ends up at the head;
        // enumeration walks from the head and stops before the empty end, giving plc-a then plc-b.
        var targets = FList<DeviceTarget>.Empty.Prepend(new DeviceTarget("b.target", "plc-b")).Prepend(new DeviceTarget("a.target", "plc-a"));
        var started = await Deliver(new ProjectCreationStartedEvent(targets, "line.brx", projectId));

        Assert.Equal((projectId, "line.brx"), (started.ProjectId, started.ProjectFileName));
        Assert.Equal(["plc-a", "plc-b"], started.DeviceTargets.Select(target => target.DeviceTargetUniqueId));
    }
}
