namespace Vellezo.Cent.Combat.Formation.Engagement
{
    /// <summary>
    /// Engagement phase for a cohort, in the order it moves through.
    /// </summary>
    public enum EngagementCohort
    {
        NotYetEngaged, //The current engagement func has never run. So, there's no engagement
        Engaged,
        /// <summary>
        /// Engaged, then Disengaging, then AlmostDisengaged, then Disengaged as the engagement
        /// timer runs out.
        /// </summary>
        Disengaging,
        AlmostDisengaged,
        Disengaged
    }
}
