using System;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.Speed;

namespace Vellezo.Cent.Combat.Fighters.Speed
{
    /// <summary>
    /// Contains details relative to a change of a fighter's speed.
    /// </summary>
    public class SpeedChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Adds nothing to EventArgs except the change details.
        /// </summary>
        public SpeedChangedEventArgs(SpeedChangedInfo speedChangeInfo)
        {
            SpeedChangeInfo = speedChangeInfo;
        }

        /// <summary>
        /// Gets information on the change in the fighter's speed.
        /// </summary>
        public SpeedChangedInfo SpeedChangeInfo { get; private set; }
    }
}
