/*
 * Event raised when project creation starts, carrying the project file name, its Guid and an FList
 * of device targets; none of the arguments are validated.
 */
using FunctionalCollections;
using MessageBus;

namespace BrariTix.Messages.Events;

public class ProjectCreationStartedEvent : Event
{
    public FList<DeviceTarget> DeviceTargets { get; }
    public string ProjectFileName { get; }
    public Guid ProjectId { get; }

    public ProjectCreationStartedEvent(
        FList<DeviceTarget> deviceTargets,
        string projectFileName,
        Guid projectId
    )
    {
        DeviceTargets = deviceTargets;
        ProjectFileName = projectFileName;
        ProjectId = projectId;
    }
}
