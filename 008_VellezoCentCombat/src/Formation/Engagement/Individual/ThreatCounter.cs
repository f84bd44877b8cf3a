namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Threats a battalion has suffered since the last kill against it.
    /// </summary>
    public class ThreatCounter
    {
        private int threatsSuffered;

        public ThreatCounter() : this(0)
        {
        }

        public ThreatCounter(int threatsSuffered)
        {
            this.threatsSuffered = threatsSuffered;
        }

        public int ThreatsSuffered => threatsSuffered;

        public void AddThreat()
        {
            threatsSuffered++;
        }

        public void ResetCount()
        {
            threatsSuffered = 0;
        }
    }
}
