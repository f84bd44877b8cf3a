/*
 * Tries to find one individual bonus of supplies per turn by checking candidates in a fixed order
 * and stopping at the first success. The centurion goes first when present, then the optio,
 * signifer and tesserarius when they exist and are alive, then notable individuals by Awareness,
 * then Intellect, highest first. Each check needs both attribute thresholds, an activation roll,
 * and a dice roll modified by weighted attributes, difficulty, morale and fatigue.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging {
    
    public class IndividualFindPerformer {

        private IIndividualFindConfiguration    settings;
        private MoraleDecipherer                moraleDecipherer;
        private FatigueDecipherer               fatigueDecipherer;
        
        /// <summary>
        /// Both accessors are taken once from the entity accessor when the performer is built.
        /// </summary>
        private PlayerAccessor                  playerAccessor;
        private CenturyAccessor                 centuryAccessor;

        public IndividualFindPerformer(IIndividualFindConfiguration settings, MoraleDecipherer moraleDecipherer, FatigueDecipherer fatigueDecipherer, EntityAccessor entityAccessor) {
            this.settings = settings;
            this.moraleDecipherer = moraleDecipherer;
            this.fatigueDecipherer = fatigueDecipherer;
            
            playerAccessor = entityAccessor.GetPlayerAccessor();
            centuryAccessor = entityAccessor.GetCenturyAccessor();
        }
        
        public IndividualFindResult AttemptIndividualFind(TurnSelection currentTurnSelection) {

            // The same result object is returned on every path; it stays unsuccessful unless
            // PopulateSuccessfulResult sets a finder.
            IndividualFindResult res = new IndividualFindResult();

            // The centurion uses the principalis activation chance.
            if (currentTurnSelection.IsCenturionPresent && MakeAttempt(true, playerAccessor.GetCharacter())) {
                return res;
            }

            CenturyPersonSet set = centuryAccessor.GetCenturyPeople();

            // The order is fixed and the first success returns, so no later principalis or notable
            // individual is tried after a find.
            if (MakeAttemptPrincipalis(set.Optio)) {
                return res;
            }
            if (MakeAttemptPrincipalis(set.Signifer)) {
                return res;
            }
            if (MakeAttemptPrincipalis(set.Tesserarius)) {
                return res;
            }

            // Sorted by Awareness descending with Intellect as tie-break; for example, awareness
            // 14 is tried before awareness 12, whatever their intellect.
            IEnumerable<Legionary> trieNiList = set.NotableIndividuals
                .OrderByDescending(ni => ni.ContainedCharacter.EffectiveAttributes.Awareness)
                .ThenByDescending(ni => ni.ContainedCharacter.EffectiveAttributes.Intellect);
            
            foreach (Legionary niWrapper in trieNiList) {
                if (MakeAttempt(false, niWrapper.ContainedCharacter)) {
                    return res;
                }    
            }

            return res;

            bool MakeAttempt(bool isPrincipalisOrCenturion, Characters.Character finder) {
                if (AttemptIndividualFind(isPrincipalisOrCenturion, finder, currentTurnSelection.Disposition)) {
                    PopulateSuccessfulResult(finder);
                    return true;
                }

                return false;
            }

            // Short-circuit: a null or dead principalis is skipped without a roll and counts as no
            // find.
            bool MakeAttemptPrincipalis(Entities.Formation.Staff.Principalis principalis) {
                return principalis != null && principalis.Legionary.ContainedCharacter.NonAbilityStats.Health.IsAlive && MakeAttempt(true, principalis.Legionary.ContainedCharacter);
            }

            void PopulateSuccessfulResult(Characters.Character finder) {
                res.Finder            = finder;
                // The supplies come from settings, not from the roll.
                res.AdditionalSupplies = settings.SuppliesFound;
            }
        }

        private bool AttemptIndividualFind(bool isPrincipalisOrCenturion, Characters.Character character, IDispositionConfiguration currentDisposition) {

            int effInt = character.EffectiveAttributes.Intellect;
            int effAw  = character.EffectiveAttributes.Awareness;

            // Either attribute under its requirement rules the character out before any random
            // number is drawn.
            if (effInt < settings.ReqIntellect || effAw < settings.ReqAwareness) {
                return false;
            }
            
            float activationProbability = isPrincipalisOrCenturion ? settings.CheckActivationProbabilityPrincipalis : settings.CheckActivationProbabilityNotable;
            // Example: a base chance of 0.4 with a disposition multiplier of 0.5 gives 0.2.
            activationProbability *= currentDisposition.IndividualCheckActivationMultiplier;

            IRandom random = RandomLocator.RandomGenerator;
            
            if (random.Roll(activationProbability)) {
                WeightedValue intellectWeighted     = new WeightedValue(effInt, settings.WeightIntellect);
                WeightedValue awarenessWeighted     = new WeightedValue(effAw, settings.WeightAwareness);

                List<WeightedValue> weightedValues  = new List<WeightedValue> {intellectWeighted, awarenessWeighted};
                // The two attributes are combined with their configured weights by
                // MathHelper.WeightedAverageInt into an int.
                int weightedAverage = MathHelper.WeightedAverageInt(weightedValues);
                                
                int moraleMod       = moraleDecipherer.GetMoraleModifier(character.NonAbilityStats.Morale.CurrentMorale);
                int fatigueMod      = fatigueDecipherer.GetFatigueModifier(character.NonAbilityStats.Fatigue.FatigueLevel());

                // Difficulty is subtracted and the morale and fatigue modifiers are added as they
                // come, e.g. 11 - 8 + 1 - 2 = 2.
                int finalModifier   = weightedAverage - settings.Difficulty + moraleMod + fatigueMod;

                var result = random.RollDice(finalModifier);

                return result.IsSuccessful;
            }

            // Without activation there is no find, regardless of attributes.
            return false;
        }
    }
}
