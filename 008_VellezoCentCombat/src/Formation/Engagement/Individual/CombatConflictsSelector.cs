/*
 * Picks which player characters enter individual combats this turn and pairs each one with an
 * opponent made by the enemy formation. SelectCombatants first lets the signifer join the
 * engageable pool or raises SigniferScared. It then queues an active pivot first, rolls how many
 * more conflicts happen through Amount, and caps the sum by MaxCombats. Next it queues the rest of
 * the pool in a random draw that uses Bravery as each entry's proportion, and dequeues as many
 * characters as there are conflicts. The configuration supplies the ratio and the cap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class CombatConflictsSelector {
        private ICombatConflictsConfiguration settings;
        private SigniferConflictSelector signiferConflictSelector;
        
        public event EventHandler<SigniferConflictParticipation> SigniferScared;

        public CombatConflictsSelector(ICombatConflictsConfiguration settings, SigniferConflictSelector signiferConflictSelector) {
            this.settings = settings;
            this.signiferConflictSelector = signiferConflictSelector;
        }

        public IReadOnlyCollection<CombatExistingCharacterSet> SelectCombatants(int individualConflicts, IReadOnlyCollection<Character> playerInvolveable, FormationSignifer signifer, EnemyFightingUnit enemyFormation, SpecialOrderPivot pivotSo) {
            List<Character> engageableCharacters = new List<Character>(playerInvolveable);
            
            SigniferConflictParticipation signiferParticipation = signiferConflictSelector.EvaluateSignifer(signifer);
            
            // A signifer who cannot fight raises SigniferScared only when a Valor loss is
            // attached. With zero loss he just stays out of the pool.
            if (signiferParticipation.CanFight) {
                engageableCharacters.Add(signifer.Character);
            }
            else if (signiferParticipation.ValorLoss > 0) {
                SigniferScared?.Invoke(this, signiferParticipation);
            }
            
            Queue<Character> forcedCombatants = new Queue<Character>();

            int actualConflicts = 0;
            // An active pivot takes one conflict. He is removed from the pool so the draw cannot
            // queue him twice, and he is queued first so he is dequeued before any drawn
            // character.
            if (individualConflicts > 0 && pivotSo.IsActive) {
                actualConflicts = 1;
                
                engageableCharacters.Remove(pivotSo.Pivot);
                forcedCombatants.Enqueue(pivotSo.Pivot);
            }
            
            if (individualConflicts > actualConflicts) {
                int totalBravery = engageableCharacters.Sum(pf => pf.EffectiveAttributes.Bravery);
                // Amount receives only the conflicts left after the pivot's, and the combined
                // total is then capped by MaxCombats.
                actualConflicts += Amount(individualConflicts - actualConflicts, engageableCharacters.Count, totalBravery);
                actualConflicts = Mathf.Min(actualConflicts, settings.MaxCombats);

                List<ProportionValue<Character>> oddsByBravery = new List<ProportionValue<Character>>();
                
                foreach (Character character in engageableCharacters) {
                    oddsByBravery.Add(ProportionValue.Create((float)character.EffectiveAttributes.Bravery, character));
                }

                // Every engageable character is queued, not just actualConflicts of them, and
                // removing each chosen entry keeps anyone from appearing twice. Amount never
                // returns more than the pool size, so the queue always holds enough characters for
                // the loop below.
                for (int i = 0; i < engageableCharacters.Count; i++) {
                    ProportionValue<Character> chosenCombatant = ProportionValue.ChooseByRandom(oddsByBravery);
                    
                    forcedCombatants.Enqueue(chosenCombatant.Value);
                    oddsByBravery.Remove(chosenCombatant);
                }
            }
            
            List<CombatExistingCharacterSet> charactersForCombat = new List<CombatExistingCharacterSet>();
            
            for (int i = 0; i < actualConflicts; i++) {
                Character legionary = forcedCombatants.Dequeue();

                // Each combat set gets exactly one opponent, made from the legionary's Id.
                CharacterForCombat opponent = enemyFormation.MakeNpcForCombat(legionary.Id);
                CombatExistingCharacterSet characterSet = new CombatExistingCharacterSet(legionary);
                characterSet.Enemies.Add(opponent);
                
                charactersForCombat.Add(characterSet);
            }

            return charactersForCombat;
        }

        private int Amount(int conflicts, int potentialCombatants, int totalBravery) {
            int chosenCombatants = 0;
            // averageBravery is the pool's mean Bravery divided by 50. Example: four characters of
            // Bravery 50 give 200 / (4 * 50) = 1. With CombatToConflictsRatio 8 the odds are 4 * 1
            // / 8 = 0.5, and the same odds are rolled for every conflict.
            float averageBravery = totalBravery / (potentialCombatants * 50f);
            
            for (int i = 0; i < conflicts; i++) {
                // The loop stops once every potential combatant has been counted, so the result
                // never exceeds the pool size.
                if (potentialCombatants <= chosenCombatants) {
                    break;
                }
                
                float odds = potentialCombatants * averageBravery / settings.CombatToConflictsRatio;
                bool combatOccurs = RandomLocator.RandomGenerator.Roll(odds);

                chosenCombatants += combatOccurs ? 1 : 0;
            }

            return chosenCombatants;
        }
    }
}
