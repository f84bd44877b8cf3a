using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Common.General;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.PhasesCore
{
    /// <summary>
    /// Class meant to provide management of a <see cref="GeneratorPhases"/>.
    /// </summary>
    public sealed class PhasesCoreModel : IDisposable
    {
        private CenturyRequiredActionListener centuryRequiredActionListener;
        private CenturyStatusValidator centuryStatusValidator;
        private LowTroopsWrapper lowTroopsWrapper;
        private EntityAccessor entityAccessor;
        private string partTitle;

        private bool disposed;

        /// <summary>
        /// Constructor of the <see cref="PhasesCoreModel"/>.
        /// </summary>
        /// <param name="entityAccessor">An <see cref="EntityAccessor"/>.</param>
        /// <param name="disbandWrapper">A <see cref="DisbandWrapper"/>.</param>
        /// <param name="centurySizeWarning">A <see cref="CenturySizeWarning"/>.</param>
        /// <param name="partTitle">The title that will appear in this part of a <see cref="UI.Generation.GenerationView"/>.</param>
        public PhasesCoreModel(
            EntityAccessor entityAccessor,
            DisbandWrapper disbandWrapper,
            CenturySizeWarning centurySizeWarning,
            string partTitle)
        {
            this.entityAccessor = entityAccessor;
            this.partTitle = partTitle;

            // Listener, validator and size trackers are all built from the same century accessor
            // captured at construction.
            CenturyAccessor centuryAccessor = this.entityAccessor.GetCenturyAccessor();

            centuryRequiredActionListener = new CenturyRequiredActionListener(centuryAccessor.Broadcaster);
            centuryStatusValidator = new CenturyStatusValidator(centuryAccessor.GetCenturyPeople());

            ReinforcementApplier reinforcementApplier = centuryAccessor.GetSize().MakeReinforcementApplier();
            CenturySizePeaceTracker centurySizePeaceTracker = new CenturySizePeaceTracker(
                centurySizeWarning, centuryAccessor.GetSize().RemainingMen);
            lowTroopsWrapper = new LowTroopsWrapper(reinforcementApplier, disbandWrapper, centurySizePeaceTracker);

            // Subscribed last, so any event re-raised from here only fires once every collaborator
            // above exists.
            centuryRequiredActionListener.RequiredActionChanged += CenturyRequiredActionListener_RequiredActionChanged;
        }

        /// <summary>
        /// Event raised if the individual generation requirement changes.
        /// </summary>
        public event EventHandler CenturyRequiredActionChanged;

        /// <summary>
        /// Gets a Boolean indicating if an individual must be generated before centurion creation.
        /// </summary>
        public bool IsIndividualGenerationRequired
        {
            get
            {
                return centuryStatusValidator.IsIndividualGenerationRequired;
            }
        }

        /// <summary>
        /// Gets a value indicating if some <see cref="EntityAccessor"/> data is needed before it can be constructed.
        /// </summary>
        public bool IsVacantPrincipalis
        {
            get
            {
                return centuryStatusValidator.IsVacantPrincipalis;
            }
        }

        /// <summary>
        /// Gets the title that will appear in this part of a <see cref="UI.Generation.GenerationView"/>.
        /// </summary>
        public string PartTitle
        {
            get
            {
                return partTitle;
            }
        }

        /// <summary>
        /// Gets the <see cref="EntityAccessor"/>.
        /// </summary>
        public EntityAccessor EntityAccessor
        {
            get
            {
                return entityAccessor;
            }
        }

        /// <summary>
        /// Gets the <see cref="LowTroopsWrapper"/>.
        /// </summary>
        public LowTroopsWrapper LowTroopsWrapper
        {
            get
            {
                return lowTroopsWrapper;
            }
        }

        /// <summary>
        /// This method produces a <see cref="GenerationNurturing"/> based on the status of the century people.
        /// </summary>
        /// <returns>
        /// A <see cref="GenerationNurturing"/>.
        /// </returns>
        public GenerationNurturing GetGenerationNurturing()
        {
            RangedScore nurturingScore = entityAccessor.GetCenturyAccessor().GetNurturingReader().NurturingScore;
            return new GenerationNurturing(nurturingScore.Score, nurturingScore.MaxScoreAllowed);
        }

        /// <summary>
        /// This method resolves the interruption.
        /// </summary>
        public void UpdateResumed()
        {
            // Knockouts queued during the interruption are applied first, so the inspection sees
            // the reduced troop count.
            entityAccessor.GetCenturyAccessor().GetSize().ApplyEnqueuedKo();

            LowTroopsInspection();
        }

        /// <summary>
        /// This method inspects if the number of troops are low.
        /// </summary>
        public void LowTroopsInspection()
        {
            // Reinforcement is attempted before the count is reported, so the tracker receives the
            // number after any new men arrive.
            lowTroopsWrapper.AttemptReinforcement(entityAccessor);
            lowTroopsWrapper.UpdateRemaining(entityAccessor.GetCenturyAccessor().GetSize().RemainingMen);
        }

        /// <summary>
        /// Disposes the object stopping its behavior.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                // The disposed flag makes repeated calls do nothing; only the listener is
                // released, and the event handler stays attached.
                centuryRequiredActionListener.Dispose();
            }
        }

        private void CenturyRequiredActionListener_RequiredActionChanged(object sender, EventArgs e)
        {
            CenturyRequiredActionChanged?.Invoke(this, null); // Propagate the event out.
        }
    }
}
