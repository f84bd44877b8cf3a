/*
 * Special order for Fury, with its values read from IFuryConfiguration. Activate and Deactivate
 * set the inherited active flag and copy the same state to the battalion's
 * SpecialOrderStatus.Fury, so the two stay in step when they are changed only through these
 * methods.
 */
using Vellezo.Cent.Combat.Formation.Battalions;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class SpecialOrderFury : SpecialOrder
    {
        private Battalion battalion;
        private IFuryConfiguration settings;

        public SpecialOrderFury(Battalion battalion, IFuryConfiguration settings) : base(settings.BaseSettings)
        {
            this.battalion = battalion;
            this.settings = settings;
        }

        public int AdditionalFatigueFormation => settings.AdditionalFatigueFormation;

        /// <summary>
        /// Returns the front-line fatigue setting.
        /// </summary>
        public int AdditionalFatigueFirstLine => settings.AdditionalFatigueFrontLine;

        public int FrontDefenseDivisorFactor => settings.FrontDefenseDivisorFactor;

        public int DisciplineDivisorIncrement => settings.DisciplineDivisorIncrement;

        public void Activate()
        {
            isActive = true;
            battalion.SpecialOrderStatus.Fury = true;
        }

        public void Deactivate()
        {
            isActive = false;
            battalion.SpecialOrderStatus.Fury = false;
        }
    }
}
