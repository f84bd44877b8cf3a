/*
 * Wraps a training plan in one SingleTrainingSelection per base discipline, all sharing the plan's
 * slot pile and intensity checker, and turns their intensity increases and decreases into
 * model-level events for a view. Every change raises IntensityChanged and then asks every
 * selection to refresh whether it can move up or down, because one selection spending or returning
 * slots changes what the others may do. Sword and shield changes also report whether their
 * intensity has reached the configured high melee threshold. Derived classes add their own
 * selections and supply trainee details through the abstract getters.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.Camp.Training.Plans;
using System;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.CharacterSuperstructure.Entities.Privileges;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
namespace Vellezo.Cent.Camp.Training
{
    public abstract class TrainingSelectionModel
    {
        /// <summary>
        /// Taken from the plan rather than created here, so the selections and the plan draw on the
        /// same pile of slots.
        /// </summary>
        private TrainingSlotsPile trainingSlots;
        private SingleTrainingSelection selectionSword;
        private SingleTrainingSelection selectionShield;
        private SingleTrainingSelection selectionJavelin;
        private SingleTrainingSelection selectionStrength;
        private SingleTrainingSelection selectionConstitution;
        private SingleTrainingSelection selectionQuickness;
        private SingleTrainingSelection selectionCoordination;
        /// <summary>
        /// Supplies MeleeHigh, the threshold behind the sword and shield high melee flags.
        /// </summary>
        private IStressConfiguration stressSettings;

        /// <summary>
        /// The argument is true when sword intensity is at or above MeleeHigh; it is raised after
        /// every sword change, whether or not the flag flipped.
        /// </summary>
        public event EventHandler<bool> HighMeleeChangedSword;
        public event EventHandler<bool> HighMeleeChangedShield;
        /// <summary>
        /// Raised with null event args on any intensity change of any selection, including those
        /// added by derived classes.
        /// </summary>
        public event EventHandler IntensityChanged;

        /// <summary>
        /// The plan must already hold its slot pile, and each selection gets that same pile.
        /// Increases and decreases go to the same handlers because the model reacts the same way in
        /// both directions.
        /// </summary>
        protected TrainingSelectionModel(TrainingPlanBase trainingPlan, IntensityAvailability intensityChecker, IStressConfiguration stressSettings)
        {
            this.stressSettings = stressSettings;
            trainingSlots = trainingPlan.TrainingSlots;
            selectionSword = new SingleTrainingSelection(trainingPlan.Sword, trainingSlots, intensityChecker);
            selectionShield = new SingleTrainingSelection(trainingPlan.Shield, trainingSlots, intensityChecker);
            selectionJavelin = new SingleTrainingSelection(trainingPlan.Javelin, trainingSlots, intensityChecker);
            selectionStrength = new SingleTrainingSelection(trainingPlan.Strength, trainingSlots, intensityChecker);
            selectionConstitution = new SingleTrainingSelection(trainingPlan.Constitution, trainingSlots, intensityChecker);
            selectionQuickness = new SingleTrainingSelection(trainingPlan.Quickness, trainingSlots, intensityChecker);
            selectionCoordination = new SingleTrainingSelection(trainingPlan.Coordination, trainingSlots, intensityChecker);

            // Sword and shield get their own handlers so they can add the high melee check; the
            // others go straight to the virtual OnIntensityChanged, which binds to a derived
            // override when one exists.
            selectionSword.IntensityIncreased += OnIntensityChangedSword;
            selectionShield.IntensityIncreased += OnIntensityChangedShield;
            selectionJavelin.IntensityIncreased += OnIntensityChanged;
            selectionStrength.IntensityIncreased += OnIntensityChanged;
            selectionConstitution.IntensityIncreased += OnIntensityChanged;
            selectionQuickness.IntensityIncreased += OnIntensityChanged;
            selectionCoordination.IntensityIncreased += OnIntensityChanged;

            selectionSword.IntensityDecreased += OnIntensityChangedSword;
            selectionShield.IntensityDecreased += OnIntensityChangedShield;
            selectionJavelin.IntensityDecreased += OnIntensityChanged;
            selectionStrength.IntensityDecreased += OnIntensityChanged;
            selectionConstitution.IntensityDecreased += OnIntensityChanged;
            selectionQuickness.IntensityDecreased += OnIntensityChanged;
            selectionCoordination.IntensityDecreased += OnIntensityChanged;
        }

        /// <summary>
        /// Each trainee kind implements these: the player model reads them from the player
        /// accessor, the troop model from the century accessor.
        /// </summary>
        public abstract string GetTraineeName();
        public abstract int GetTraineeStress();
        public abstract Fatigue GetTraineeFatigue();
        public abstract float GetTrainingEfficiency();
        public abstract StressConsequence GetStressConsequence();

        /// <summary>
        /// Read live from the shared pile, so these reflect slots spent by any selection.
        /// </summary>
        public int SlotsAvailableMandatory
        {
            get { return trainingSlots.AvailableMandatory; }
        }

        public int SlotsAvailableOptional
        {
            get { return trainingSlots.AvailableOptional; }
        }

        public int SlotsAvailableExtra
        {
            get { return trainingSlots.AvailableExtra; }
        }

        public SingleTrainingSelection SelectionSword
        {
            get { return selectionSword; }
        }

        public SingleTrainingSelection SelectionShield
        {
            get { return selectionShield; }
        }

        public SingleTrainingSelection SelectionJavelin
        {
            get { return selectionJavelin; }
        }

        public SingleTrainingSelection SelectionStrength
        {
            get { return selectionStrength; }
        }

        public SingleTrainingSelection SelectionConstitution
        {
            get { return selectionConstitution; }
        }

        public SingleTrainingSelection SelectionQuickness
        {
            get { return selectionQuickness; }
        }

        public SingleTrainingSelection SelectionCoordination
        {
            get { return selectionCoordination; }
        }

        /// <summary>
        /// The high melee events otherwise fire only on a change, so a view calls this once to get
        /// the starting state; with MeleeHigh 3, an intensity of 3 reports true and 2 reports
        /// false.
        /// </summary>
        public void OnHighMeleeInitialValidate()
        {
            HighMeleeChangedSword?.Invoke(this, selectionSword.Intensity >= stressSettings.MeleeHigh);
            HighMeleeChangedShield?.Invoke(this, selectionShield.Intensity >= stressSettings.MeleeHigh);
        }

        /// <summary>
        /// Refreshes all seven selections because they share slots: spending the last slot on one
        /// leaves the others unable to increase. Both derived overrides call this first and then
        /// refresh their own selections.
        /// </summary>
        protected virtual void OnIntensityChanged(object sender, EventArgs e)
        {
            IntensityChanged?.Invoke(this, null);

            selectionSword.OnIncrementabilityChanged();
            selectionShield.OnIncrementabilityChanged();
            selectionJavelin.OnIncrementabilityChanged();
            selectionStrength.OnIncrementabilityChanged();
            selectionConstitution.OnIncrementabilityChanged();
            selectionQuickness.OnIncrementabilityChanged();
            selectionCoordination.OnIncrementabilityChanged();

            selectionSword.OnDecrementabilityChanged();
            selectionShield.OnDecrementabilityChanged();
            selectionJavelin.OnDecrementabilityChanged();
            selectionStrength.OnDecrementabilityChanged();
            selectionConstitution.OnDecrementabilityChanged();
            selectionQuickness.OnDecrementabilityChanged();
            selectionCoordination.OnDecrementabilityChanged();
        }

        /// <summary>
        /// Runs the general refresh first and the flag second, so listeners to IntensityChanged see
        /// the change before the high melee event arrives.
        /// </summary>
        private void OnIntensityChangedSword(object sender, EventArgs e)
        {
            OnIntensityChanged(sender, e);
            HighMeleeChangedSword?.Invoke(this, selectionSword.Intensity >= stressSettings.MeleeHigh);
        }

        private void OnIntensityChangedShield(object sender, EventArgs e)
        {
            OnIntensityChanged(sender, e);
            HighMeleeChangedShield?.Invoke(this, selectionShield.Intensity >= stressSettings.MeleeHigh);
        }
    }
}
