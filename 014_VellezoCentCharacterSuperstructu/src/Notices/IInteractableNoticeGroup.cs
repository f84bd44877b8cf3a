using System;
using System.Collections.Generic;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Notices
{
    /// <summary>
    /// Clickable notices leading to pending tasks.
    /// </summary>
    public interface IInteractableNoticeGroup
    {
        /// <summary>
        /// Carries the tab path, from outer tab to inner tab, to the century people.
        /// </summary>
        event EventHandler<List<TabNavIdentifier>> OpenCenturyPeopleRequested;
        event EventHandler HappeningLaunchRequested;
        event EventHandler BuildingLaunchRequested;
        event EventHandler ForagingLaunchRequested;

        void SetAvailabilityAppoint(bool isAvailable);
        void SetAvailabilityNewNotable(bool isAvailable);
        void SetAvailabilityHappening(bool isAvailable);
        void SetAvailabilityBuilding(bool isAvailable);
        void SetAvailabilityForaging(bool isAvailable);
    }
}
