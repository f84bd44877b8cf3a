/*
 * Gathers the formation combat settings into one read-only root. Each property hands out one
 * configuration interface, drawn from the commitment, stats, clash, engagement, individual, lull,
 * post-battle and throws namespaces. Code that needs one settings group can depend on that
 * interface alone instead of the whole root.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.PostBattle;
using Vellezo.Cent.Combat.Formation.Throws;

namespace Vellezo.Cent.Combat.Formation
{
    public interface IMainFormationConfiguration
    {
        IFightingLinesConfiguration FightingLinesSettings { get; }
        ICohesivenessConfiguration CohesivenessSettings { get; }
        IDeterminationConfiguration DeterminationSettings { get; }
        IImbalanceConfiguration ImbalanceSettings { get; }
        IHailConfiguration HailSettings { get; }
        IEngagementTimerConfiguration EngagementTimerSettings { get; }
        IClashConfiguration ClashSettings { get; }
        IIndividualConflictsAmountConfiguration IndividualConflictsAmountSettings { get; }
        ICommitmentShiftConfiguration CommitmentShiftSettings { get; }
        IIndividualInfluenceConfiguration IndividualInfluenceSettings { get; }
        IFormationKillConfiguration FormationKillSettings { get; }
        ICombatConflictsConfiguration CombatFromConflictsSettings { get; }
        ICravenConfiguration CravenSettings { get; }
        IHesitationConfiguration HesitationSettings { get; }
        /// <summary>
        /// The root holds only four lull setting interfaces: rotate, recompact, encourage and
        /// double lull. ISaveLullConfiguration has no property here.
        /// </summary>
        IRotateConfiguration RotateSettings { get; }
        IRecompactConfiguration RecompactSettings { get; }
        IEncourageConfiguration EncourageSettings { get; }
        IDoubleLullConfiguration DoubleLullSettings { get; }
        IPostBattleConfiguration PostBattleSettings { get; }
    }
}
