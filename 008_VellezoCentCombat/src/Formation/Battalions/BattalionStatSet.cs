/*
 * Builds and holds a Battalion's Cohesiveness, Determination and Imbalance from the formation
 * settings, the unit and its side. The two constructors differ only in how Cohesiveness starts;
 * both then run StandardInit for the other two stats.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Environment;
using Vellezo.Cent.Combat.Formation.Initialization;

namespace Vellezo.Cent.Combat.Formation.Battalions
{
    /// <summary>
    /// Set of statistics necessary to the Battalion class and its operations.
    /// </summary> 
    public class BattalionStatSet
    {

        private Cohesiveness cohesiveness;
        private Determination determination;
        private Imbalance imbalance;


        public BattalionStatSet(IMainFormationConfiguration mainFormationSettings, MilitaryUnit militaryUnit, FormationSide side)
        {
            // Cohesiveness copies side.IsFlanked at construction; setting FormationSide.IsFlanked
            // afterwards does not change it, since Cohesiveness.IsFlanked has its own setter.
            cohesiveness = new Cohesiveness(mainFormationSettings.CohesivenessSettings, militaryUnit.Skills.Discipline, side);
            StandardInit(mainFormationSettings, militaryUnit, side);
        }

        public BattalionStatSet(IMainFormationConfiguration mainFormationSettings, MilitaryUnit militaryUnit, FormationSide side,
            StatsInitValueSet statsInitialValues)
        {
            // Cohesion is stored directly from CurrentCohesion, so no CohesionChanged or
            // CohesionZeroed event fires; Front still starts at the MaxFront derived from that
            // cohesion.
            cohesiveness = new Cohesiveness(mainFormationSettings.CohesivenessSettings, militaryUnit.Skills.Discipline, statsInitialValues.CurrentCohesion, side);
            StandardInit(mainFormationSettings, militaryUnit, side);
        }

        private void StandardInit(IMainFormationConfiguration mainFormationSettings, MilitaryUnit militaryUnit, FormationSide side)
        {
            // Determination receives morale, bravery, depth adjustment and high ground as they
            // stand when the stat set is built.
            determination = new Determination(
                militaryUnit.Morale.CurrentMorale,
                militaryUnit.EffectiveAttributes.Bravery,
                side.DepthAdjustment,
                side.HighGround,
                mainFormationSettings.DeterminationSettings);
            imbalance = new Imbalance(mainFormationSettings.ImbalanceSettings);
        }


        /// <summary>Tracker of Front and Cohesion values.</summary>
        public Cohesiveness Cohesiveness => cohesiveness;

        /// <summary>Tracker of Determination changes.</summary>
        public Determination Determination => determination;

        /// <summary>Tracker of the divide between Determination vlaue and its opponent's.</summary>
        public Imbalance Imbalance => imbalance;
    }
}
