/*
 * Holds the designer-set numbers for the Pivot special order as a Unity asset. SpecialOrderPivot
 * exposes the fatigue cost and divisor directly and uses the formation damage and bravery minimum
 * in its own calculations.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class PivotConfiguration : ScriptableObject, IPivotConfiguration
    {
        [SerializeField] [Tooltip("The fatigue of the selected pivot will increase by this value for the turn, " 
            + "on top of the fatigue spent because of formation or individual combat.")]
        private int fatigueCost = default;
        /// <summary>
        /// SpecialOrderPivot.SelfFormationDamage subtracts the leader's Intellect and the pivot's
        /// Discipline from this value and floors the result at 0, e.g. 10 - 3 - 4 = 3.
        /// </summary>
        [SerializeField] [Tooltip("The use of a pivot will produce this base formation damage to its own formation, " 
            + "minus or plus a value dependent on leader and pivot stats")]
        private int formationDamage = default;
        [SerializeField] [Tooltip("The selected pivot will have its front defense bonus divided by this in individual combat")]
        private int frontDefenseDivisor = default;
        /// <summary>
        /// Used by SpecialOrderPivot.ImpetusLoss: with a minimum of 8, a pivot with Bravery 5 loses
        /// 3, and one with Bravery 9 loses 0.
        /// </summary>
        [SerializeField] [Tooltip("Elements with BRV < than this will lose (braveryMinimum - BRV) Impetus every time they are used as pivot")]
        private int braveryMinimum = default;
        [Header("Base special order")]
        [SerializeField] private SpecialOrderConfiguration baseSettings = default;

        public int FatigueCost => fatigueCost;

        public int FormationDamage => formationDamage;

        public int FrontDefenseDivisor => frontDefenseDivisor;

        public int BraveryMinimum => braveryMinimum;

        public ISpecialOrderConfiguration BaseSettings => baseSettings;

        private void OnValidate()
        {

        }
    }
}
