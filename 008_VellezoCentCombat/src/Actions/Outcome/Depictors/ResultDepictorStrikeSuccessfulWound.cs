/*
 * Plays a wounding strike on the target by choosing one of four passive reactions. The choice
 * rests on two flags in the StrikeSuccessfulWound data: whether the armor was bypassed and whether
 * the hit only grazed.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    public class ResultDepictorStrikeSuccessfulWound : IResultDepictor
    {
        private readonly StrikeSuccessfulWound data;
        private readonly DepictionSignaller performerDepiction;
        private readonly DepictionSignaller targetDepiction;

        public ResultDepictorStrikeSuccessfulWound(StrikeSuccessfulWound data)
        {
            this.data = data;
            this.performerDepiction = data.Attacker.DepictionSignaller;
            this.targetDepiction = data.Target.DepictionSignaller;
        }

        public void DepictResult()
        {
            if (!data.ArmorBypassData.IsBypassed)
            {
                // Armor material matters only when the armor was not bypassed, so ArmorHit is read
                // only on this branch. For example, armor not bypassed, a graze and metal armor
                // give StrikePassiveArmorGrazed(true).
                bool isMetal = data.ArmorBypassData.ArmorHit.IsMetal;

                if (data.GrazeData.IsGrazed)
                {
                    targetDepiction.StrikePassiveArmorGrazed(isMetal);
                }
                else
                {
                    targetDepiction.StrikePassiveArmorHit(isMetal);
                }
            }
            else
            {
                // When the armor was bypassed, ArmorHit is never read, and the reaction takes no
                // material argument.
                if (data.GrazeData.IsGrazed)
                {
                    targetDepiction.StrikePassiveGrazed();
                }
                else
                {
                    targetDepiction.StrikePassiveHit();
                }
            }
        }
    }
}
