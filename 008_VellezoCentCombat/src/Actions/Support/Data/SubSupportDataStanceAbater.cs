/*
 * Standalone settings asset, not derived from ActionSupportData, so it carries no main combat
 * configuration. It holds two MinMaxInt ranges, stanceLossIncrement and failureLossIncrement, plus
 * modifiers for the attack roll and the overcome-resistance roll; its OnValidate is private and
 * empty.
 */
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Support.Data
{
    public class SubSupportDataStanceAbater : ScriptableObject, ISubSupportDataStanceAbater
    {
        [SerializeField] private MinMaxInt stanceLossIncrement;
        [SerializeField] private MinMaxInt failureLossIncrement;
        [SerializeField] private int attackRollModifier;
        [SerializeField] private int overcomeResRollModifier;
        public MinMaxInt StanceLossIncrement => stanceLossIncrement;
        public MinMaxInt FailureLossIncrement => failureLossIncrement;
        public int AttackRollModifier => attackRollModifier;
        public int OvercomeResRollModifier => overcomeResRollModifier;

        private void OnValidate()
        {

        }
    }
}
