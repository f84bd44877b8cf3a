/*
 * Builds the helpers an engagement needs, each configured from one shared battle setup. Every Make
 * call returns a new instance, so no helper is shared between callers. Most helpers take a single
 * section of the main formation settings. The initiative arbiter and the clash capacity calculator
 * also receive the setup's fatigue and morale decipherers. The craven tracker, special orders
 * register and officer KO poll additionally need the formations, leader or battalion supplied by
 * the caller.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Special;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class EngagementHelpersFactory
    {
        private IBattleCommonSetup battleCommonSetup;

        public EngagementHelpersFactory(IBattleCommonSetup battleCommonSetup)
        {
            this.battleCommonSetup = battleCommonSetup;
        }

        public EngagementTimer MakeEngagementTimer()
        {
            // Gets only the timer section of the main formation settings.
            return new EngagementTimer(battleCommonSetup.MainFormationSettings.EngagementTimerSettings);
        }

        public InitiativeArbiter MakeInitiativeArbiter()
        {
            return new InitiativeArbiter(battleCommonSetup.MainFormationSettings.ClashSettings,
                battleCommonSetup.FatigueDecipherer,
                battleCommonSetup.MoraleDecipherer);
        }

        public ClashCapacityCalculator MakeClashCapacityCalculator()
        {
            // Unlike the arbiter, this receives the whole main formation settings, not just the
            // clash section.
            return new ClashCapacityCalculator(battleCommonSetup.MainFormationSettings,
                battleCommonSetup.FatigueDecipherer,
                battleCommonSetup.MoraleDecipherer);
        }

        public DeterminationChangeCalculator MakeDeterminationChangeCalculator()
        {
            return new DeterminationChangeCalculator(battleCommonSetup.MainFormationSettings.DeterminationSettings);
        }

        public CohesionDamageCalculator MakeCohesionDamageCalculator()
        {
            return new CohesionDamageCalculator(battleCommonSetup.MainFormationSettings);
        }

        public CommitmentShiftDamageCalculator MakeCommitmentShiftDamageCalculator()
        {
            return new CommitmentShiftDamageCalculator(battleCommonSetup.MainFormationSettings.CommitmentShiftSettings);
        }

        public ClashRoller MakeClashRoller()
        {
            return new ClashRoller(battleCommonSetup.MainFormationSettings.ClashSettings);
        }

        public IndividualConflictsAmountPicker MakeIndividualConflictsAmountPicker()
        {
            IMainFormationConfiguration settings = battleCommonSetup.MainFormationSettings;
            // Combines two settings sections, the conflict-amount rules and the cohesiveness
            // rules.
            return new IndividualConflictsAmountPicker(settings.IndividualConflictsAmountSettings, settings.CohesivenessSettings);
        }

        public FormationAttackSupportCalculator MakeFormationAttackSupportCalculator()
        {
            return new FormationAttackSupportCalculator(battleCommonSetup.MainFormationSettings.IndividualInfluenceSettings);
        }

        public CravenTracker MakeCravenTracker(IFormationLeader playerLeader, CommitmentTracker commitmentStatus)
        {
            // Ties the player's leader and commitment tracker to the craven settings from the
            // setup.
            return new CravenTracker(playerLeader, commitmentStatus, battleCommonSetup.MainFormationSettings.CravenSettings);
        }

        public SpecialOrdersRegister MakeSpecialOrdersRegister(Battalions.Battalion battalion)
        {
            // The four orders are built fresh for each register. Shield push and pivot depend only
            // on their settings, while fury and extra momentum are also bound to the given
            // battalion.
            SpecialOrderShieldPush shieldPush = new SpecialOrderShieldPush(battleCommonSetup.ShieldPushSettings);
            SpecialOrderPivot pivot = new SpecialOrderPivot(battleCommonSetup.PivotSettings);
            SpecialOrderFury fury = new SpecialOrderFury(battalion, battleCommonSetup.FurySettings);
            SpecialOrderExtraMomentum extraMomentum = new SpecialOrderExtraMomentum(battalion,
                battleCommonSetup.ExtraMomentumSettings);

            return new SpecialOrdersRegister(shieldPush, pivot, fury, extraMomentum);
        }

        public OfficerKoPoll MakeOfficerKoPoll(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation)
        {
            // Takes both formations together with the formation-kill section of the settings.
            return new OfficerKoPoll(playerFormation, enemyFormation, battleCommonSetup.MainFormationSettings.FormationKillSettings);
        }
    }
}
