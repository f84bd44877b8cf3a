using System;
using Vellezo.Cent.Combat.Fighters.Speed;

namespace Vellezo.Cent.Combat.UI.Coordinators
{
    /// <summary>
    /// Shows the speed changes made before a round, telling when it is done.
    /// </summary>
    public interface IPreRoundDepictionCoordinator
    {
        event EventHandler SpeedUpdateDepicted;

        void SpeedUpdateDepiction(SpeedChangedInfo speedChangedInfo);
    }
}
