/*
 * Resolves an armor bypass: it rolls when the parameter set calls for it, builds the result, and
 * on failure chooses which armor piece was hit. For Sure or Impossible outcomes the result is
 * decided without a bypass roll. A failed Impossible case still rolls, but only to get a margin
 * for choosing the armor piece.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Armors.General;

namespace Vellezo.Cent.Combat.Armor
{
    public class ArmorBypassChecker
    {
        private IArmorBypassConfiguration bypassSettings;

        private IArmorProtectionConfiguration protectionSettings;


        public ArmorBypassChecker(IArmorBypassConfiguration bypassSettings,
            IArmorProtectionConfiguration protectionSettings)
        {
            this.bypassSettings = bypassSettings;
            this.protectionSettings = protectionSettings;
        }


        public ArmorBypassResult CheckArmorBypass(CoveringArmor bpCoveringArmor,
            ArmorBypassParameterSet bypassParameters, int antiArmor)
        {
            IRandom random = RandomLocator.RandomGenerator;

            ArmorBypassResult bypassResult;

            if (bypassParameters.OutcomeType == PotentialOutcomes.Roll)
            {
                // Value needs both the bypass modifiers and the other modifiers to be present,
                // since their lifted sum is null otherwise.
                RollResult rollResult = random.RollDice(bypassParameters.TotalModifiers.Value);

                bypassResult = new ArmorBypassResult(bypassParameters, rollResult);

                if (!bypassResult.IsBypassed)
                {
                    // The failed roll's margin decides how far into the layered armor the hit
                    // lands.
                    bypassResult.ArmorHit = SelectArmorHit(bpCoveringArmor, rollResult.SuccessMargin, antiArmor);
                }
            }
            else
            {
                // Sure or Impossible
                bypassResult = new ArmorBypassResult(bypassParameters);

                if (!bypassResult.IsBypassed)
                {
                    // Rolls with the negated unpassable difficulty as the modifier, purely to get
                    // a margin for armor selection.
                    RollResult rollResult = random.RollDice(-bypassSettings.UnpassableDifficulty);
                    bypassResult.ArmorHit = SelectArmorHit(bpCoveringArmor, rollResult.SuccessMargin,
                        antiArmor);
                }
            }

            return bypassResult;
        }

        
        private IArmor SelectArmorHit(CoveringArmor bpCoveringArmor, int rollSuccessMargin, int antiArmor)
        {
            // A new retriever and protection calculator are built from the protection settings on
            // every call.
            ArmorHitRetriever retriever =
                new ArmorHitRetriever(new DamageProtectionCalculator(protectionSettings));

            // The retriever subtracts difficulties from this negated margin, so a more negative
            // success margin passes more pieces before one is chosen.
            return retriever.SelectArmorHit(bpCoveringArmor, -rollSuccessMargin,
                antiArmor);
        }
    }
}
