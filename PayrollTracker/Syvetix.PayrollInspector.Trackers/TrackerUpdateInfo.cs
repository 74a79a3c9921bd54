using System;

namespace Syvetix.PayrollInspector.Trackers
{
    /// <summary>
    /// A "what changed in this tracker version" notice, shown until the user acknowledges it by
    /// its UpdateName.
    /// </summary>
    public class TrackerUpdateInfo
    {
        public string UpdateName { get; private set; }
        public Version TrackerAssemblyVersion { get; private set; }
        public string Title { get; private set; }
        public string Description { get; private set; }

        public TrackerUpdateInfo(string updateName, Version trackerAssemblyVersion, string title, string description)
        {
            UpdateName = updateName;
            TrackerAssemblyVersion = trackerAssemblyVersion;
            Title = title;
            Description = description;
        }
    }
}
