using System;
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.Camp.Training
{
    /// <summary>
    /// Holds the data for the SpecializationSelectionController.
    /// </summary>
    public class SpecializationSelectionModel
    {
        #region Event handling

        /// <summary>
        /// Notify a person's specialization change.
        /// </summary>
        public event EventHandler<ActivateSpecializationEventArgs> SpecializationChanged;

        /// <summary>
        /// Notify a person's ignore specialization flag change.
        /// </summary>
        public event EventHandler<IgnoreSpecializationEventArgs> IgnoreSpecializationChanged;
        #endregion

        /// <summary>
        /// Reference to the centurion people.
        /// </summary>
        private CenturyPersonSet centuryPeople;

        /// <summary>
        /// Reference to the service who lets us get and set specializations.
        /// </summary>
        private TroopTrainingManager troopTrainingManager;

        /// <summary>
        /// Provide a summary for people.
        /// </summary>
        private CenturyPersonOverviewFactory personOverviewFactory;

        /// <summary>
        /// Initialzes an instance of the SpecializationSelectionModel.
        /// </summary>
        /// <param name="centuryPeople"></param>
        /// <param name="troopTrainingManager"></param>
        public SpecializationSelectionModel(CenturyPersonSet centuryPeople, TroopTrainingManager troopTrainingManager)
        {
            this.centuryPeople = centuryPeople; 
            this.troopTrainingManager = troopTrainingManager;
            personOverviewFactory = new CenturyPersonOverviewFactory(this.centuryPeople);
        }

        /// <summary>
        /// Get all people display data.
        /// </summary>
        /// <returns></returns>
        public List<SpecializationDisplayData> GetAllDisplayData()
        {
            List<SpecializationDisplayData> data = new List<SpecializationDisplayData>();
            // Principales come first, in a fixed order, and a vacant rank adds no entry, so the
            // list may hold fewer than three of them.
            if (centuryPeople.Optio != null)
            {
                data.Add(MakeDisplayData(centuryPeople.Optio));
            }
            if (centuryPeople.Signifer != null)
            {
                data.Add(MakeDisplayData(centuryPeople.Signifer));
            }
            if (centuryPeople.Tesserarius != null)
            {
                data.Add(MakeDisplayData(centuryPeople.Tesserarius));
            }

            // Notable individuals carry no rank, so their entries have a null Rank.
            foreach (Legionary individual in centuryPeople.NotableIndividuals)
            {
                data.Add(MakeDisplayData(individual, null));
            }

            return data;
        }

        /// <summary>
        /// Activate the person's specialization.
        /// </summary>
        /// <param name="personId">The id of the person who needs a specialization.</param>
        /// <param name="specialization">The specialization.</param>
        public void ActivateSpecialization(long personId, Specialization specialization)
        {
            // Goes through the shared setter so the same change and ignore events fire for
            // activation and deactivation.
            SetSpecialization(personId, specialization);
        }

        /// <summary>
        /// Remove the person's specialization.
        /// </summary>
        /// <param name="personId">The id of the person who no longer needs a specialization.</param>
        public void DeactivateSpecialization(long personId)
        {
            // A null specialization stands for none; the ignore flag is then recomputed for null
            // as well.
            SetSpecialization(personId, null);
        }

        /// <summary>
        /// Get the overview data of a person.
        /// </summary>
        /// <param name="personId">The person.</param>
        /// <returns></returns>
        public CenturyPersonOverview GetPersonOverview(long personId)
        {
            return personOverviewFactory.GetOverview(personId);
        }

        /// <summary>
        /// Get the specialization information of a principalis.
        /// </summary>
        /// <param name="principalis">The principalis to get the specialization info of.</param>
        /// <returns></returns>
        private SpecializationDisplayData MakeDisplayData(Principalis principalis) 
        {
           // Unwraps the principalis so it shares one path with plain legionaries, keeping its
           // rank.
           return MakeDisplayData(principalis.Legionary, principalis.Rank);
        }

        /// <summary>
        /// Get the specialization information of a person.
        /// </summary>
        /// <param name="legionary">A person to get the specialization info of.</param>
        /// <param name="rank">The person's rank. Null if none.</param>
        /// <returns></returns>
        private SpecializationDisplayData MakeDisplayData(Legionary legionary, IPrincipalisRank rank)
        {
            var character = legionary.ContainedCharacter;
            // The efficiency shown comes from the stress side of training, looked up by character
            // id.
            var efficiency = troopTrainingManager.GetStressTrainingEfficiency(character.Id);
            var data = new SpecializationDisplayData(character, legionary.StressTracker, efficiency);

            data.Rank = rank;
            data.Specialization = troopTrainingManager.GetSpecialization(character.Id);
            // The flag is derived from the stored specialization, not the requested one, so
            // display matches what the manager holds.
            data.IsIgnored = IsSpecializationIgnored(data.Specialization);

            return data;
        }

        /// <summary>
        /// Set the specialization for a person.
        /// </summary>
        /// <param name="personId">The person that will change specialization.</param>
        /// <param name="specialization">The new specialization.</param>
        private void SetSpecialization(long personId, Specialization specialization)
        {
            // The manager is updated before either event fires, so listeners that read back from
            // it see the new value.
            troopTrainingManager.SetSpecialization(personId, specialization);

            SpecializationChanged?.Invoke(this, new ActivateSpecializationEventArgs(personId, specialization));

            var isSpecializationIgnored = IsSpecializationIgnored(specialization);
            // This event always follows a change, even when the flag is unchanged, so listeners
            // must accept repeats.
            IgnoreSpecializationChanged?.Invoke(this, new IgnoreSpecializationEventArgs(personId, isSpecializationIgnored));
        }


        /// <summary>
        /// Get the specialization ignore flag for a specialization.
        /// </summary>
        /// <param name="specialization">The specialization to check.</param>
        /// <returns>True if is ignored.</returns>
        private bool IsSpecializationIgnored(Specialization specialization)
        {
            return troopTrainingManager.IsIgnoredSpecialization(specialization);
        }
    }
}
