/*
 * Tracks a character's stance between ConstantsStance.MIN_STANCE and a cap that starts at
 * MAX_STANCE and can be lowered. The CurrentStance setter clamps into that range and raises
 * StanceChanged with the requested change. The gameplay modifier is taken from
 * StanceModifierCalculator using the configuration.
 */
using System;
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities.Constants;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class Stance
    {
        public event EventHandler<int> StanceChanged;

        int currentStance;
        int stanceCap;

        IStanceConfiguration stanceConfData;

        /// <summary>
        /// Restore runs during construction, so every new Stance starts at full stance with the cap
        /// reset.
        /// </summary>
        public Stance(IStanceConfiguration stanceConfData)
        {
            this.stanceConfData = stanceConfData;

            Restore();
        }

        /// <summary>
        /// The delta is taken before clamping, and the event fires even when nothing changes. For
        /// example, at cap 60, setting 80 from 50 stores 60 but reports +30.
        /// </summary>
        public int CurrentStance { get => currentStance; set { int stanceDif = value - currentStance; currentStance = Mathf.Clamp(value, ConstantsStance.MIN_STANCE, stanceCap); StanceChanged?.Invoke(this, stanceDif); } }
        public int StanceCap { get => stanceCap; }
        public int MissingStanceToMax { get => ConstantsStance.MAX_STANCE - currentStance; }
        public int MissingStanceToCap { get => stanceCap - currentStance; }

        public int GetStanceModifier()
        {
            return StanceModifierCalculator.Modifier(CurrentStance, stanceConfData);
        }

        /// <summary>
        /// The cap must be reset first, otherwise setting MAX_STANCE would be clamped to a
        /// previously lowered cap.
        /// </summary>
        public void Restore()
        {
            ResetStanceCap();
            CurrentStance = ConstantsStance.MAX_STANCE;
        }

        /// <summary>
        /// Lowering the cap pulls current stance down to it, but raising the cap leaves current
        /// stance where it is.
        /// </summary>
        public void ChangeStanceCap(int newCap)
        {
            stanceCap = newCap;

            if (CurrentStance > stanceCap)
            {
                CurrentStance = stanceCap;
            }
        }

        /// <summary>
        /// Compares against the cap, not MAX_STANCE, so a lowered cap can count as reached below
        /// the maximum.
        /// </summary>
        public bool IsAtCapStance()
        {
            return CurrentStance == stanceCap;
        }

        public void ResetStanceCap()
        {
            stanceCap = ConstantsStance.MAX_STANCE;
        }
    }
}
