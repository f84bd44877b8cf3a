/*
 * Resolves the individual throws of the player's named characters after the formation's throw
 * roll. The throwers are the leader, the tesserarius when there is one, and each notable
 * individual. A successful formation roll gives each thrower a chance at a formidable throw. A
 * failed roll gives each thrower a roll to avoid a fiasco. Whenever a formidable throw succeeds or
 * a fiasco is not avoided, the valor change is applied to the leader or to the matching legionary,
 * registered in the battle valor register, and recorded on the throw result for display. Every
 * roll uses skill plus the morale and fatigue modifiers, minus a difficulty.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Formation.Utils;
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Throws
{
    public class IndividualThrowPerformer
    {
        private PlayerFightingUnit playerFormation;
        private EnemyFightingUnit enemyFormation;
        private IIndividualThrowConfiguration settings;
        private MoraleDecipherer moraleDecipherer;
        private FatigueDecipherer fatigueDecipherer;

        public IndividualThrowPerformer(PlayerFightingUnit playerFormation,
            EnemyFightingUnit enemyFormation, IIndividualThrowConfiguration settings,
            MoraleDecipherer moraleDecipherer, FatigueDecipherer fatigueDecipherer)
        {
            this.playerFormation = playerFormation;
            this.enemyFormation = enemyFormation;
            this.settings = settings;
            this.moraleDecipherer = moraleDecipherer;
            this.fatigueDecipherer = fatigueDecipherer;
        }

        /// <summary>
        /// The enemy unit's throw defence is the base for both the skill requirement and the roll
        /// difficulty. A reduced-damage hit adds the Hard addenda, and a full hit adds the Easy
        /// addenda.
        /// </summary>
        public void Perform(ResultThrow currentResult)
        {
            IReadOnlyCollection<Character> throwers = ExtractThrowers();

            if (currentResult.Roll.IsSuccessful)
            {
                int rollDifficulty;
                int minimum = rollDifficulty = BattleValuesRetriever.GetThrowDefense(enemyFormation
                    .Battalion.Unit);
                if (currentResult.IsReducedDamage)
                {
                    minimum += settings.RequirementAddHard;
                    rollDifficulty += settings.DifficultyAddHard;
                }
                else
                {
                    minimum += settings.RequirementAddEasy;
                    rollDifficulty += settings.DifficultyAddEasy;
                }

                FormidableThrows(throwers, minimum, rollDifficulty, ref currentResult);
            }
            else
            {
                FiascoThrows(throwers, ref currentResult);
            }
        }

        private IReadOnlyCollection<Character> ExtractThrowers()
        {
            List<Character> throwers = new List<Character>();
            // The leader is listed first and is always present; the other throwers are added only
            // if they exist in the century.
            throwers.Add(playerFormation.PlayerLeader.Character);
            if (playerFormation.CenturyPeople.Tesserarius != null)
            {
                throwers.Add(playerFormation.CenturyPeople.Tesserarius.Legionary
                    .ContainedCharacter);
            }

            foreach (var legionary in playerFormation.CenturyPeople.NotableIndividuals)
            {
                throwers.Add(legionary.ContainedCharacter);
            }

            return throwers;
        }

        private void FormidableThrows(IReadOnlyCollection<Character> throwers, int reqMinimum,
            int rollDifficulty, ref ResultThrow currentResult)
        {
            foreach (var thrower in throwers)
            {
                int skill = CombatValuesRetriever.GetThrowSkill(thrower);
                // A thrower whose skill is below the requirement gets no roll and no entry on the
                // result.
                bool isSucceeding = AttemptFormidable(thrower, skill, reqMinimum, rollDifficulty);
                if (isSucceeding)
                {
                    int valorChange = ValorForFormidable(skill);
                    ApplyValorChange(thrower, valorChange);

                    var valorSummary = new IndividualThrowForDisplay(thrower.Name, valorChange);
                    currentResult.AddFormidableIndividualThrow(valorSummary);
                }
            }
        }

        private void FiascoThrows(IReadOnlyCollection<Character> throwers,
            ref ResultThrow currentResult)
        {
            foreach (var thrower in throwers)
            {
                int skill = CombatValuesRetriever.GetThrowSkill(thrower);
                bool isAvoiding = AvoidFiasco(thrower, skill);
                if (!isAvoiding)
                {
                    int valorChange = ValorForFiasco(skill);
                    ApplyValorChange(thrower, valorChange);

                    var valorSummary = new IndividualThrowForDisplay(thrower.Name, valorChange);
                    currentResult.AddFiascoIndividualThrow(valorSummary);
                }
            }
        }

        private bool AttemptFormidable(Character thrower, int throwSkill, int requirement, 
            int rollDifficulty)
        {
            // Example: with a skill of 6 and a requirement of 8, the method returns false without
            // rolling.
            if (throwSkill >= requirement)
            {
                int baseModifier = GetRollModifier(thrower, throwSkill, rollDifficulty);
                RollResult roll = RandomLocator.RandomGenerator.RollDice(baseModifier);

                return roll.IsSuccessful;
            }

            return false;
        }

        private bool AvoidFiasco(Character thrower, int throwSkill)
        {
            // At or above the safety level the fiasco is avoided without any roll, so
            // ValorForFiasco only ever sees a positive gap from this caller.
            if (throwSkill >= settings.FiascoSafety)
            {
                return true;
            }

            int baseModifier = GetRollModifier(thrower, throwSkill, settings.FiascoDifficulty);
            RollResult roll = RandomLocator.RandomGenerator.RollDice(baseModifier);

            return roll.IsSuccessful;
        }

        private int ValorForFormidable(int throwSkill)
        {
            // Integer division: a skill of 7 with a divisor of 3 gives (7 - 1)/3 = 2 valor.
            return (throwSkill - 1)/settings.ValorFormidableDivisor;
        }

        private int ValorForFiasco(int throwSkill)
        {
            int discrepancy = settings.FiascoSafety - throwSkill;
            if (discrepancy <= 0)
            {
                return 0;
            }

            // A larger gap below the safety level reduces the result. With a safety level of 10, a
            // skill of 4 and a divisor of 3, the gap is 6 and the result is ValorFiascoBase - 2.
            return settings.ValorFiascoBase - discrepancy/settings.ValorFiascoDivisor;
        }

        private void ApplyValorChange(Character thrower, int valorChange)
        {
            // The leader is matched by Id and uses the formation's own valor path. Every other
            // thrower is looked up in the century people by the same Id.
            if (playerFormation.PlayerLeader.Character.Id == thrower.Id)
            {
                playerFormation.ApplyPlayerValorChange(valorChange);
            }
            else
            {
                playerFormation.CenturyPeople.TryGetById(thrower.Id, out var legionary);
                if (legionary != null)
                {
                    legionary.Valor.ModifyXp(valorChange);
                }
                else
                {
                    Debug.LogWarning($"Could not find legionary with id '{thrower.Id}' to "
                        + $"perform individual throw.");
                }
            }

            // The change is registered under the thrower's Id even when the legionary lookup
            // failed and only a warning was logged.
            playerFormation.BattleValorRegister.RegisterValor(thrower.Id, valorChange);
        }

        private int GetRollModifier(Character thrower, int throwSkill, int baseDifficulty)
        {
            int morale = moraleDecipherer.GetMoraleModifier(
                thrower.NonAbilityStats.Morale.CurrentMorale);
            int fatigue = fatigueDecipherer.GetFatigueModifier(
                thrower.NonAbilityStats.Fatigue.FatigueLevel());

            // Example: a skill of 6, morale +1, fatigue -2 and a difficulty of 4 give a roll
            // modifier of 1.
            return throwSkill + morale + fatigue - baseDifficulty;
        }
    }
}
