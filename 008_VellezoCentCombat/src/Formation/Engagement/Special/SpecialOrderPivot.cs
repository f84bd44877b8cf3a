/*
 * Special order that names one character as pivot. The order is active exactly when a pivot is
 * set, so SetPivot(null) and ClearPivot both deactivate it. Both cost calculations return 0 when
 * no pivot is set.
 */
using Vellezo.Cent.Characters;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class SpecialOrderPivot : SpecialOrder
    {
        private IPivotConfiguration settings;
        private Character pivot;

        public SpecialOrderPivot(IPivotConfiguration settings) : base(settings.BaseSettings)
        {
            this.settings = settings;
        }

        public Character Pivot => pivot;

        public int FatigueCost => settings.FatigueCost;

        public int FrontDefenseDivisor => settings.FrontDefenseDivisor;

        public void SetPivot(Character pivot)
        {
            // IsActive is derived from the argument, so passing null clears the order instead of
            // activating it.
            isActive = pivot != null;
            this.pivot = pivot;
        }

        public void ClearPivot()
        {
            isActive = false;
            pivot = null;
        }

        public int SelfFormationDamage(IFormationLeader formationLeader)
        {
            if (pivot == null) { return 0; }

            // Example: formation damage 10, leader Intellect 3, pivot Discipline 4 gives 3. If the
            // stats exceed the base, the result is clamped to 0 below.
            int cohesionDamage = settings.FormationDamage - formationLeader.Character.EffectiveAttributes.Intellect 
                - pivot.Skills.Discipline;

            return Mathf.Max(cohesionDamage, 0);
        }

        public int ImpetusLoss()
        {
            if (pivot == null) { return 0; }

            return Mathf.Max(settings.BraveryMinimum - pivot.EffectiveAttributes.Bravery, 0);
        }
    }
}
