/*
 * Builds the parts of a Battalion in stages from the shared battle setup captured at construction.
 * A caller makes a FormationSide first and passes it to MakeBattalionStats. It then uses the
 * Determination of both opposing stat sets to make a DeterminationComparer, which in turn feeds
 * MakeHesitationTracker. Those parts, plus a SpecialOrderTracker and a ThreatCounter the caller
 * provides, go into a BattalionPrebuild that MakeBattalion turns into the finished Battalion.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Environment;
using Vellezo.Cent.Combat.Formation.Initialization;
using Vellezo.Cent.Combat.Formation.Engagement.Special;

namespace Vellezo.Cent.Combat.Formation.Battalions
{

    /// <summary>
    /// Creates Battalions in two steps to 1. correctly initialize the whole hierarchy,
    /// and 2. inject them with the proper prebuild components and dependencies.
    /// </summary>
    public class BattalionFactory
    {
        /// <summary>
        /// Settings are read from the setup object once, in the constructor; the same instances are
        /// then handed to every part and battalion this factory makes.
        /// </summary>
        private readonly IMainFormationConfiguration mainFormationSettings;

        private readonly IFuryConfiguration soFurySettings;
        private readonly IExtraMomentumConfiguration soExtraMomentumSettings;
        private readonly Effects.IEffectDataRepositoryFormation effectRepositoryFormation;
        private readonly Commitments.ICommitment defaultCommitment;

        public BattalionFactory(IBattleCommonSetup battleCommonSettings)
        {
            mainFormationSettings = battleCommonSettings.MainFormationSettings;
            effectRepositoryFormation = battleCommonSettings.EffectRepositoryFormation;
            defaultCommitment = battleCommonSettings.DefaultCommitment;
            soFurySettings = battleCommonSettings.FurySettings;
            soExtraMomentumSettings = battleCommonSettings.ExtraMomentumSettings;
        }


        //PREBUILD OBJECTS================================================
        public FormationSide MakeFormationSide(FormationSetout setout, int depthAdjustment)
        {
            return new FormationSide(setout.IsLoose, depthAdjustment, setout.HighGround);
        }

        public BattalionStatSet MakeBattalionStats(MilitaryUnit militaryUnit, FormationSide side)
        {
            return new BattalionStatSet(mainFormationSettings, militaryUnit, side);
        }

        /// <summary>
        /// Same as the overload above, but Cohesiveness starts from statsInitValues.CurrentCohesion
        /// instead of its full maximum.
        /// </summary>
        public BattalionStatSet MakeBattalionStats(MilitaryUnit militaryUnit, FormationSide side, StatsInitValueSet statsInitValues)
        {
            return new BattalionStatSet(mainFormationSettings, militaryUnit, side, statsInitValues);
        }

        /// <summary>
        /// Takes both sides' Determination, so both opposing stat sets must exist before either
        /// side's comparer is made.
        /// </summary>
        public DeterminationComparer MakeDeterminationComparer(Determination ownDetermination, Determination opponentDetermination)
        {
            return new DeterminationComparer(mainFormationSettings.DeterminationSettings, ownDetermination, opponentDetermination);
        }

        public HesitationTracker MakeHesitationTracker(MilitaryUnit ownUnit, MilitaryUnit opponentUnit, DeterminationComparer determinationComparer, IFormationRearOfficer rearOfficer)
        {
            // The calculator pairs both units' effective attributes with the rear officer and the
            // hesitation settings; the tracker combines it with the comparer.
            HesitationCalculator hesitationCalculator = new HesitationCalculator(ownUnit.EffectiveAttributes, opponentUnit.EffectiveAttributes, rearOfficer, mainFormationSettings.HesitationSettings);
            return new HesitationTracker(determinationComparer, hesitationCalculator);
        }

        public SpecialOrderTracker MakeSpecialOrderTracker()
        {
            return new SpecialOrderTracker(soFurySettings, soExtraMomentumSettings);
        }

        //END PREBUILD OBJECTS================================================


        //BATTALION==========================================================
        public Battalion MakeBattalion(BattalionPrebuild prebuild)
        {
            // Every battalion receives the same default commitment and effect repository
            // instances; Battalion wraps the commitment in its own new CommitmentTracker.
            return new Battalion(prebuild, mainFormationSettings, effectRepositoryFormation, defaultCommitment);
        }


    }
}
