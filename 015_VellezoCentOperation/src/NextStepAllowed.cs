namespace Vellezo.Cent.Operation
{
    /// <summary>
    /// Collects every condition that gates the next step; each flag is set from outside.
    /// </summary>
    public class NextStepAllowed
    {
        /// <summary>
        /// True only when both conditions hold.
        /// </summary>
        public bool IsNextTurnAllowed => NoIndividualsPending && NoPrincipalesToAppoint;

        public bool NoIndividualsPending { get; set; }
        public bool NoPrincipalesToAppoint { get; set; }
    }
}
