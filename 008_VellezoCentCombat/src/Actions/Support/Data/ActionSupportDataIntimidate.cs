/*
 * Settings asset for intimidation, holding a penalty, an effect duration and a morale loss as
 * plain serialized integers with no inspector range, exposed through IActionSupportDataIntimidate.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Support.Data
{
    public class ActionSupportDataIntimidate : ActionSupportData, IActionSupportDataIntimidate
    {
        [SerializeField] private int penalty;
        [SerializeField] private int effectDuration;
        [SerializeField] private int moraleLoss;

        public int Penalty => penalty;

        public int MoraleLoss => moraleLoss;

        public int EffectDuration => effectDuration;

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
