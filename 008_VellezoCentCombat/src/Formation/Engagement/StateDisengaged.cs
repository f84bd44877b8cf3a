namespace Vellezo.Cent.Combat.Formation.Engagement
{
    /// <summary>
    /// Terminal state: Continue returns itself, so the flow stays in it without raising the
    /// disengage notice again.
    /// </summary>
    public class StateDisengaged : IEngagementState
    {
        public void Enter(Engagement engagement)
        {
            engagement.OnDisengage();
        }
        
        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            // No next exists
            return this;
        }
    }
}
