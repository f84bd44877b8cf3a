/*
 * Per-battalion flags for Fury and Extra Momentum and the combat modifiers derived from them. Each
 * modifier falls back to a neutral value when its flag is off: 0 for increments and 1 for the
 * divisor factor. The fatigue getters give Fury priority over Extra Momentum.
 */
using System;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class SpecialOrderTracker
    {
        public event EventHandler FuryChanged;

        private bool fury;
        private bool extraMomentum;
        private IFuryConfiguration furySettings;
        private IExtraMomentumConfiguration extraMomentumSettings;

        public SpecialOrderTracker(IFuryConfiguration furySettings, IExtraMomentumConfiguration extraMomentumSettings)
        {
            this.furySettings = furySettings;
            this.extraMomentumSettings = extraMomentumSettings;
            fury = false;
            extraMomentum = false;
        }

        public bool Fury
        {
            get { return fury; }
            set
            {
                fury = value;
                // Raised on every assignment, even when the value is unchanged, and with null
                // event args. Setting ExtraMomentum raises no event.
                FuryChanged?.Invoke(this, null);
            }
        }

        public bool ExtraMomentum
        {
            get { return extraMomentum; }
            set 
            { 
                extraMomentum = value; 
            }
        }

        public int DisciplineDivisorIncrement
        {
            get { return Fury ? furySettings.DisciplineDivisorIncrement : 0; }
        }

        public int FrontDefenseDivisorFactor
        {
            get { return Fury ? furySettings.FrontDefenseDivisorFactor : 1; }
        }

        public int AdvantageBaseDifficultyModifier
        {
            get { return ExtraMomentum ? extraMomentumSettings.AdvantageBaseDifficultyModifier : 0; }
        }

        /// <summary>
        /// When both flags are set, only Fury's value is returned and the two are not added
        /// together; with Fury 3 and Extra Momentum 2, the result is 3.
        /// </summary>
        public int GetAdditionalFatigueFormation()
        {
            if (Fury) { return furySettings.AdditionalFatigueFormation; }
            if (ExtraMomentum) { return extraMomentumSettings.AdditionalFatigueFormation; }
            return 0;
        }

        /// <summary>
        /// Uses the same priority as GetAdditionalFatigueFormation: Fury first, then Extra
        /// Momentum, else 0.
        /// </summary>
        public int GetAdditionalFatigueFrontLine()
        {
            if (Fury) { return furySettings.AdditionalFatigueFrontLine; }
            if (ExtraMomentum) { return extraMomentumSettings.AdditionalFatigueFrontLine; }
            return 0;
        }
    }
}
