// One part of the program sends two commands and an event over the bus; another part receives and handles them.
using BrariTix.Messages;
using BrariTix.Messages.CommandResults;
using BrariTix.Messages.Commands;
using BrariTix.Messages.Events;
using FunctionalCollections;
using MessageBus;
using MessageBus.MessageHeaders;
using UniformResourceName;

// Runs a sender and a receiver in one flow over in-memory channels. Three messages go onto the
// shared bus, a loop takes them off and answers the two commands, and the sender then reads those
// replies. Every channel is unbounded, so each Send finishes without a reader waiting, which lets
// all sends come before any receive on one thread.
var bus = new MessageChannel<Message>();
var tabResults = new MessageChannel<OpenComponentEditorTabResult>();
var settingResults = new MessageChannel<ShowDeviceConnectionSettingViewResult>();

await bus.Send(new OpenComponentEditorTabCommand(tabResults, new Urn("urn:braritix:ladder-editor"), Guid.NewGuid()));
await bus.Send(new ShowDeviceConnectionSettingViewCommand("admin", "secret", "127.0.0.1", "502",
    new ReturnAddressHeader<ShowDeviceConnectionSettingViewResult>(settingResults)));
await bus.Send(new ProjectCreationStartedEvent(
    FList<DeviceTarget>.Empty.Prepend(new DeviceTarget("press.target", "plc-2")).Prepend(new DeviceTarget("conveyor.target", "plc-1")),
    "line.brx",
    Guid.NewGuid()));

// Three iterations match the three messages sent above, which come out in the order they went in;
// a fourth Receive would wait forever on the empty bus.
for (var i = 0; i < 3; i++)
{
    switch (await bus.Receive())
    {
        case OpenComponentEditorTabCommand open:
            Console.WriteLine($"receiver: opening component {open.ProjectComponentUId} in {open.PluginUrn}");
            // The sender reads this reply from tabResults further down.
            await open.Header.ReturnChannel.Send(OpenComponentEditorTabResult.AsSuccess());
            break;
        case ShowDeviceConnectionSettingViewCommand show:
            Console.WriteLine($"receiver: showing settings for {show.User}@{show.IpAddress}:{show.Port}");
            await show.Header.ReturnChannel.Send(ShowDeviceConnectionSettingViewResult.AsSuccess(
                show.User, show.Password, "127.0.0.1", "503", "plc-1", "2.1", "standard"));
            break;
        case ProjectCreationStartedEvent started:
            // DeviceTargets enumerates from the last Prepend, so the conveyor target prints before
            // the press target.
            Console.WriteLine($"receiver: creating {started.ProjectFileName} for " +
                string.Join(", ", started.DeviceTargets.Select(target => $"{target.DeviceTargetUniqueId} ({target.TargetFileName})")));
            break;
    }
}

// Handle runs the first callback for a success result and the second for a failure; the outer
// await takes the reply off the channel, the inner one waits for the chosen callback.
await (await tabResults.Receive()).Handle(
    () => Print("sender: editor tab opened"),
    () => Print("sender: editor tab failed to open"));
var settings = await settingResults.Receive();
Console.WriteLine($"sender: saved {settings.User}@{settings.IpAddress}:{settings.Port}, " +
    $"target {settings.TargetId} {settings.TargetVersion} {settings.Modification}");

// Returns a completed task so it fits the task-returning callbacks that Handle takes.
static Task Print(string line)
{
    Console.WriteLine(line);
    return Task.CompletedTask;
}
