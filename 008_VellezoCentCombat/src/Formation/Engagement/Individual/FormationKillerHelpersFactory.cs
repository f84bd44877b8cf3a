using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat.Formation.Clash;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Builds the helpers of a formation killer from the shared battle setup.
    /// </summary>
    public class FormationKillerHelpersFactory
    {
        private readonly IBattleCommonSetup battleCommonSetup;
        private readonly EntityAccessor entityAccessor;

        public FormationKillerHelpersFactory(IBattleCommonSetup battleCommonSetup, EntityAccessor entityAccessor)
        {
            this.battleCommonSetup = battleCommonSetup;
            this.entityAccessor = entityAccessor;
        }

        public FormationKillCalculator MakeFormationKillCalculator()
        {
            return new FormationKillCalculator(battleCommonSetup);
        }

        /// <summary>
        /// Duels last the rounds set for combats erupting from formation combat.
        /// </summary>
        public CombatRecipeFormation MakeRecipe(IndividualConflictsBasicData basicData, FormationAttackSupport formationAttack)
        {
            return new CombatRecipeFormation(basicData, formationAttack, battleCommonSetup.DefaultIndividualCombatType,
                battleCommonSetup.MainFormationSettings.CombatFromConflictsSettings.RoundsDuration);
        }

        public CombatFromFormationLauncher MakeIndividualCombatLauncher(CombatRecipeFormation recipe)
        {
            return new CombatFromFormationLauncher(battleCommonSetup.IndividualCombatFactory, recipe);
        }

        public SkippedCombatWrapper MakeSkipCombatWrapper(CombatRecipeFormation recipe, EndOfTurnConsequenceSet endOfTurnConsequences)
        {
            return new SkippedCombatWrapper(battleCommonSetup.SkipCombatSettings, recipe, endOfTurnConsequences, entityAccessor);
        }

        public CombatConflictsSelector MakeCombatConflictsSelector()
        {
            ICombatConflictsConfiguration settings = battleCommonSetup.MainFormationSettings.CombatFromConflictsSettings;
            return new CombatConflictsSelector(settings, new SigniferConflictSelector(settings));
        }
    }
}
