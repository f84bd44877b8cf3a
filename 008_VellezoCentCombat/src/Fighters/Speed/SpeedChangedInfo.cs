namespace Vellezo.Cent.Combat.Fighters.Speed
{
    /// <summary>
    /// Holds information relative to the change of the speed of a fighter.
    /// </summary>
    public class SpeedChangedInfo
    {
        /// <summary>
        /// Creates an instance of SpeedChangedInfo
        /// </summary>
        /// <param name="variation">Size of the variation that occurred</param>
        /// <param name="speedAfterChange">Fighter's speed, before truncation back to a valid interval</param>
        /// <param name="actionsVariation">Size of the change in the number of actions</param>
        /// <param name="speedAfterTruncate">Fighter's speed, after truncation back to a valid interval</param>
        public SpeedChangedInfo(int variation, int speedAfterChange, int actionsVariation, int speedAfterTruncate)
        {
            Variation = variation;
            SpeedAfterChange = speedAfterChange;
            ActionsVariation = actionsVariation;
            SpeedAfterTruncate = speedAfterTruncate;
        }

        /// <summary>
        /// Gets the size of the variation that occurred.
        /// </summary>
        public int Variation { get; private set; }

        /// <summary>
        /// Gets the fighter's speed, before truncation back to a valid interval.
        /// </summary>
        public int SpeedAfterChange { get; private set; }

        /// <summary>
        /// Gets the size of the change in the number of actions.
        /// </summary>
        public int ActionsVariation { get; private set; }

        /// <summary>
        /// Gets the fighter's speed, after truncation back to a valid interval.
        /// </summary>
        public int SpeedAfterTruncate { get; private set; }

        /// <summary>
        /// Gets if the speed was truncated back to a valid interval, true if it was, false otherwise.
        /// </summary>
        public bool IsSpeedTruncated
        {
            get
            {
                // True whenever clamping changed the value. For example, a change to 130 clamped
                // to 100 reports true.
                return !(SpeedAfterTruncate == SpeedAfterChange);
            }
        }
    }
}
