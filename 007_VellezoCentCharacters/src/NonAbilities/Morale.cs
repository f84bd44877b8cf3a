/*
 * Holds a character's morale as two parts: basic morale and impetus. CurrentMorale is their sum
 * clamped to the morale range. Both setters clamp and raise change events carrying the requested
 * change, the applied change and the new value. RestoreImpetus only moves negative impetus back
 * toward zero. ConvertImpetus folds impetus into basic morale at a fixed rate.
 */
using Vellezo.Cent.Characters.NonAbilities.Constants;
using Vellezo.Cent.Common.General;
using System;
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class Morale
    {
        public event EventHandler<ValueChangeEventArgs<int>> MoraleChanged;
        public event EventHandler<ValueChangeEventArgs<int>> ImpetusChanged;
        public event EventHandler<ValueChangeEventArgs<int>> ImpetusRestored;

        int basicMorale;
        int impetus;

        /// <summary>
        /// The constructor writes the fields without clamping or events, so values from factories
        /// or records are taken as given.
        /// </summary>
        public Morale(int basicMorale, int impetus)
        {
            this.basicMorale = basicMorale;
            this.impetus = impetus;
        }

        /// <summary>
        /// For example, basic 90 plus impetus 30 gives 120 before clamping, and CurrentMorale then
        /// returns MORALE_MAX if that is lower.
        /// </summary>
        public int CurrentMorale { get => Mathf.Clamp(basicMorale + impetus, ConstantsMorale.MORALE_MIN, ConstantsMorale.MORALE_MAX); }
        public int BasicMorale
        {
            get => basicMorale;
            set
            {
                // The comparison uses the unclamped value. An out-of-range assignment can
                // therefore raise an event even when the clamped result is unchanged.
                if (value != basicMorale)
                {
                    int oldValue = basicMorale;
                    basicMorale = Mathf.Clamp(value, ConstantsMorale.MORALE_MIN, ConstantsMorale.MORALE_MAX);
                    // The first argument is the requested change and the second the change
                    // actually stored after clamping.
                    MoraleChanged?.Invoke(this, new ValueChangeEventArgs<int>(value - oldValue, basicMorale - oldValue, basicMorale));
                }
            }
        }

        public int Impetus
        {
            get => impetus;
            set
            {
                // Unlike BasicMorale, this setter raises ImpetusChanged on every assignment, even
                // when the value is the same.
                int oldValue = impetus;
                impetus = Mathf.Clamp(value, ConstantsMorale.IMPETUS_MIN, ConstantsMorale.IMPETUS_MAX);
                ImpetusChanged?.Invoke(this, new ValueChangeEventArgs<int>(value - oldValue, impetus - oldValue, impetus));
            }
        }

        /// <summary>
        /// Recovers lost impetus only. Positive impetus is never changed here, and the result never
        /// rises above 0.
        /// </summary>
        public void RestoreImpetus(int amountRestored)
        {
            int oldImpetus = Impetus;

            // For example, impetus -10 with 15 restored becomes 0, and ImpetusRestored reports 15
            // requested and 10 applied.
            if (Impetus < 0)
            {
                Impetus = Mathf.Min(Impetus + amountRestored, 0);
            }

            // This event fires even when nothing changed, with an applied delta of 0.
            ImpetusRestored?.Invoke(this, new ValueChangeEventArgs<int>(amountRestored, Impetus - oldImpetus, Impetus));
        }

        /// <summary>
        /// Integer division truncates toward zero and the remainder is discarded. For example, with
        /// a rate of 5, impetus 12 adds 2 to basic morale and -7 subtracts 1, and both then reset
        /// impetus to 0.
        /// </summary>
        public void ConvertImpetus()
        {
            BasicMorale += Impetus / ConstantsMorale.IMPETUS_MORALE_RATE;
            Impetus = 0;
        }
    }
}
