using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Effects;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Items;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions
{
    /// <summary>
    /// Represents a battalion in battle.
    /// Works as a wrapper object for the multiple components affecting a Battalion.
    /// </summary>
    public class Battalion
    {
        #region Fields

        /// <summary>
        /// The readonly fields are fixed at construction; the components below them may be held by
        /// reference elsewhere as well.
        /// </summary>
        private readonly MilitaryUnit unit;
        private readonly FormationSide side;
        private readonly BattalionStatSet battalionStats;
        private readonly CommitmentTracker commitmentStatus;
        private readonly SpecialOrderTracker specialOrderStatus;
        private readonly ThreatCounter threatStatus;

        private DeterminationComparer determinationComparer;

        private HesitationTracker hesitationStatus;
        private EffectsTrackerFormation effectsTracker;
        /// <summary>
        /// Left null by the constructor; SetStatDistributor must run before LoseImpetus,
        /// RestoreImpetus, AddClashFatigue, ExemptFatigueThisTurn or BriefRest with distribution,
        /// or they throw.
        /// </summary>
        private IStatChangeDistribution statDistribution;

        private IndividualInfluenceCalculator individualInfluenceCalculator;

        private bool freshlyRotated;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// This constructor is used for the initialization of battalions during the clash loop.
        /// </summary>
        /// <param name="prebuild">A series of objects resulting from the construction of the battalion in
        /// the hierarchy of the class <see cref="BattalionFactory"/>.</param>
        /// <param name="effectRepositoryFormation">The holder of Formation Effect definitions.</param>
        /// <param name="defaultCommitment">The commitment this battalion is defaulted to at the beginning of a cycle.</param>
        public Battalion(BattalionPrebuild prebuild, IMainFormationConfiguration mainFormationSettings, IEffectDataRepositoryFormation effectRepositoryFormation,
            ICommitment defaultCommitment)
        {
            unit = prebuild.Unit;
            side = prebuild.Side;
            battalionStats = prebuild.Stats;
            determinationComparer = prebuild.DeterminationComparer;
            hesitationStatus = prebuild.HesitationTracker;
            // The Commitment tracker is built fresh from the default, while the other components
            // come from the prebuild.
            commitmentStatus = new CommitmentTracker(defaultCommitment);
            specialOrderStatus = prebuild.SpecialOrderTracker;
            threatStatus = prebuild.ThreatStatus;

            // Both helpers take this instance, so they are created last, after every field they
            // may read is set.
            effectsTracker = new EffectsTrackerFormation(this, effectRepositoryFormation);
            individualInfluenceCalculator = new IndividualInfluenceCalculator(this, mainFormationSettings.IndividualInfluenceSettings);

            freshlyRotated = false;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// <para>Tells if the user is holding a polearm or similar weapon
        /// hampering the defense of the front line in polearm vs infantry or cavalry.</para>
        /// </summary>
        public bool PolearmDangerFront
        {
            get
            {
                // Only a Front below the danger threshold counts, and only for weapons whose front
                // defence multiplier is not 1; a multiplier of 1 means the weapon does not change
                // front defence.
                return BattalionStats.Cohesiveness.IsFrontDanger &&
                    !Mathf.Approximately(Unit.Inventory.GetWeapon().FormationValues.FrontDefenseMultiplier, 1f);
            }
        }

        /// <summary>
        /// Military Unit underlying this Battalion.
        /// Holds physical characteristics of the soldiers in this Battalion.
        /// </summary> 
        public MilitaryUnit Unit => unit;

        /// <summary>Information regarding flank inflicted penalties.</summary>
        public FormationSide Side => side;

        /// <summary>Holds all Battalion Stats.</summary>
        public BattalionStatSet BattalionStats => battalionStats;

        /// <summary>Tracker of Commitment. Keeps track of the current source of emphasis in battle.</summary>
        public CommitmentTracker CommitmentStatus => commitmentStatus;

        /// <summary>Tracker of Special Order performances (does not include Command Deeds).</summary>
        public SpecialOrderTracker SpecialOrderStatus => specialOrderStatus;

        /// <summary>Tracker of the number of threats per individual Battalion.</summary>
        public ThreatCounter ThreatStatus => threatStatus;

        /// <summary>Comparer between two Battalions' Determination values.</summary>
        public DeterminationComparer DeterminationComparer => determinationComparer;

        /// <summary>Engagement-specific tracker of Hesitation during clashes.</summary>
        public HesitationTracker HesitationStatus => hesitationStatus;

        /// <summary>Assesser of individual influence of Battalions and officers upon one another.</summary>
        public IndividualInfluenceCalculator IndividualInfluenceCalculator => individualInfluenceCalculator;

        public EffectsTrackerFormation EffectsTracker => effectsTracker;

        /// <summary>
        /// Tells if this battalion has been rotated but did not have a chance to clash
        /// with their current opponent.
        /// </summary>
        public bool FreshlyRotated { get => freshlyRotated; set => freshlyRotated = value; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Sets the engine used to distribute stat changes done to
        /// the Battalion to its individual soldiers and officers.
        /// </summary>
        public void SetStatDistributor(IStatChangeDistribution distribution)
        {
            statDistribution = distribution;
        }

        /// <summary>
        /// Tells Cohesiveness to apply the amount of damage of a Clash.
        /// </summary>
        public void DamageCohesionClash(int damage)
        {
            // Zero and negative damage are ignored, so this never heals Cohesion or Front.
            if (damage > 0)
            {
                battalionStats.Cohesiveness.ApplyDamage(damage);
            }
        }

        /// <summary>
        /// Tells Cohesiveness to apply the amount of damage of an Imbalance.
        /// </summary>
        public void LoseCohesionByImbalance(int loss) { DamageCohesionClash(loss); }

        /// <summary>
        /// Tells Cohesiveness to apply the amount of damage of a significant
        /// Commitment shift between rounds.
        /// </summary>
        public void LoseCohesionByCommitmentShift(int loss) { DamageCohesionClash(loss); }

        /// <summary>
        /// Tells Cohesiveness to apply the amount of damage of a
        /// Pivot Special Order.
        /// </summary>
        public void LoseCohesionByPivot(int loss) { DamageCohesionClash(loss); }


        /// <summary>
        /// Tells the Battalion to apply cohesion losses caused by losing a Clash.
        /// </summary>
        public void LoseCohesionByRotation(int loss)
        {
            // Zero and negative losses are ignored; unlike a clash, the loss skips the Front and
            // goes straight to Cohesion.
            if (loss > 0)
            {
                battalionStats.Cohesiveness.LoseCohesion(loss);
            }
        }

        /// <summary>
        /// Applies the Impetus loss to the formation. Takes care of its distribution to the human resources.
        /// </summary>
        public void LoseImpetus(int loss)
        {
            // Only zero is skipped; a negative loss would raise Impetus and still be passed to the
            // distributor.
            if (loss == 0) return;
            unit.Morale.Impetus -= loss;
            statDistribution.DistributeImpetusLoss(loss);
        }

        /// <summary>
        /// Applies the Impetus restoration to the formation. Takes care of its distribution to the human resources.
        /// </summary>
        public void RestoreImpetus(int amountRestored)
        {
            // Only zero is skipped; the unit's Morale is restored first, then the same amount is
            // spread to people.
            if (amountRestored == 0) return;
            unit.Morale.RestoreImpetus(amountRestored);
            statDistribution.DistributeImpetusRestore(amountRestored);
        }

        public void AlterDetermination(int variation)
        {
            // Zero is skipped; positive and negative values are both passed on.
            if (variation == 0) return;
            battalionStats.Determination.AlterDetermination(variation);
        }

        /// <summary>
        /// Proceeds to a Brief Rest and applies fatigue relief to the formation and its officers. 
        /// Units entering the second line are exceptions.
        /// </summary>
        public void BriefRest(bool distributeToPeople)
        {
            // The unit always rests; passing false keeps officers and soldiers out of the relief,
            // as for units entering the second line.
            unit.Fatigue.ApplyBriefRest();
            if (distributeToPeople)
                statDistribution.DistributeBriefRest();
        }

        /// <summary>
        /// Divides the fatigue increments computed between the formation, the front line,
        /// and the supplementary forces. Proceeds to apply them.
        /// </summary>
        public void AddClashFatigue(int fatigueFormation, int fatigueFrontLine, int fatigueSupplement)
        {
            // When the formation increment is zero the front-line and supplement parts are dropped
            // too, even if non-zero.
            if (fatigueFormation == 0) return;
            // The unit takes the formation plus the supplement; the distributor gets the
            // front-line and supplement parts separately.
            unit.Fatigue.ModifyShortTermFatigue(fatigueFormation + fatigueSupplement);
            statDistribution.DistributeFatigueIncrement(fatigueFrontLine, fatigueSupplement);
        }

        /// <summary>
        /// Exempts someone from the usual fatigue experienced by a a battalion. 
        /// For example, dismounting a knight will go against this characteristic of
        /// a cavalry unit where any actor is negatively affected by the fatigue.
        /// </summary>
        public void ExemptFatigueThisTurn(long idCharacter)
        {
            statDistribution.ExemptFatigueThisTurn(idCharacter);
        }
        #endregion Methods
    }
}
