/*
 * Special order that gives the battalion extra momentum. Its values are read from
 * IExtraMomentumConfiguration. Activate and Deactivate set the inherited active flag and copy the
 * same state to the battalion's SpecialOrderStatus.ExtraMomentum, so that flag and IsActive move
 * together as long as both are changed only through these methods.
 */
using Vellezo.Cent.Combat.Formation.Battalions;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class SpecialOrderExtraMomentum : SpecialOrder
    {
        private Battalion battalion;
        private IExtraMomentumConfiguration settings;

        public SpecialOrderExtraMomentum(Battalion battalion, IExtraMomentumConfiguration settings) 
            : base(settings.BaseSettings)
        {
            this.battalion = battalion;
            this.settings = settings;
        }

        public int AdditionalFatigueFormation => settings.AdditionalFatigueFormation;

        /// <summary>
        /// Returns the front-line fatigue setting.
        /// </summary>
        public int AdditionalFatigueFirstLine => settings.AdditionalFatigueFrontLine;

        public int AdvantageBaseDifficultyModifier => settings.AdvantageBaseDifficultyModifier;

        public void Activate()
        {
            isActive = true;
            battalion.SpecialOrderStatus.ExtraMomentum = true;
        }

        public void Deactivate()
        {
            isActive = false;
            battalion.SpecialOrderStatus.ExtraMomentum = false;
        }
    }
}
