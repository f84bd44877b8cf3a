namespace Vellezo.Cent.Combat.Formation.Battalions
{
    /// <summary>
    /// Determines exposure and flank penalties.
    /// </summary>
    public class FormationSide
    {
        /// <summary>
        /// Loose, depth and high ground are fixed for the life of this object; only Flanked can
        /// change.
        /// </summary>
        private readonly bool isLoose;
        private bool isFlanked;
        private readonly int depthAdjustment;
        private readonly int highGround;

        /// <param name="isLoose">Tells se formation's current Order.</param>
        /// <param name="depthAdjustment">Modifier applied to Determination based on the situation.</param>
        /// <param name="highGround">Modifier applied to Determination based on the situation.</param>
        public FormationSide(bool isLoose, int depthAdjustment, int highGround)
        {
            this.isLoose = isLoose;
            this.depthAdjustment = depthAdjustment;
            this.highGround = highGround;
            // Cohesiveness copies this flag when it is constructed, so setting it afterwards does
            // not reach an existing Cohesiveness.
            isFlanked = false;
        }

        /// <summary>
        /// <para>Tells if the formation is currently Loose.</para>
        /// <para>Additional penalties when Loose and Flanked.</para>
        /// <para>Penalties in the form of a multiplier.</para>
        /// </summary>
        public bool IsLoose => isLoose;

        /// <summary>
        /// <para>Tells if the formation is currently Flanked.</para>
        /// <para>Significant penalties.</para>
        /// </summary>
        public bool IsFlanked { get => isFlanked; set => isFlanked = value; }

        /// <summary>
        /// <para>A modifier applied to Determination when in the first rounds of battle.</para>
        /// <para>The lower the better.</para>
        /// <para>Computed from a table.</para>
        /// </summary>
        public int DepthAdjustment => depthAdjustment;

        /// <summary>
        /// <para>A modifier applied to Determination when the front line of the formation is lower than the opposition.</para>
        /// <para>The higher the better.</para>
        /// <para>Computed from a table.</para>
        /// </summary>
        public int HighGround => highGround;
    }

}
