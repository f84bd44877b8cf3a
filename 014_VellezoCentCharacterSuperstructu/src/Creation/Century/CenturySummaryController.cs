/*
 * Drives the century summary screen during creation by filling an ICenturySummaryView from a
 * CenturySummaryData model. It turns the view navigator's continue and cancel requests into its
 * own Accepted and Canceled events. Construction already changes the model: the affiliation's
 * cohort name is replaced with one picked at random from the given list, so that picked name is
 * the one displayed. Open shows the view and pushes size, affiliation, attributes and skills
 * before subscribing to the navigator, and Close removes those handlers before closing the view.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
    using Vellezo.Cent.Characters.Attributes;
    using Vellezo.Cent.Characters.Skills;
    using Vellezo.Cent.Common.Rng;
    using Vellezo.Cent.Localization;
    using System;
    using System.Collections.Generic;

    public class CenturySummaryController
    {
        public event EventHandler Accepted;
        public event EventHandler Canceled;

        private IInitialSkillsDescription initialSkillDescriptions;
        private CenturySummaryData summaryData;
        private ICenturySummaryView view;
        /// <summary>
        /// Taken from the view in the constructor; its handlers are added in Open and removed in
        /// Close.
        /// </summary>
        private ICreationNavigator navigator;

        public CenturySummaryController(
            ICenturySummaryView view,
            CenturySummaryData summaryData,
            IInitialSkillsDescription initialSkillDescriptions,
            IEnumerable<LocalizableText> cohortPossibleNames)
        {
            this.view = view;
            this.summaryData = summaryData;
            this.initialSkillDescriptions = initialSkillDescriptions;
            this.navigator = this.view.Navigator;

            // The cohort name is replaced here, before any display, so the model handed in is
            // changed even if Open is never called.
            this.PickCohortName(cohortPossibleNames);
        }

        public void Open()
        {
            this.view.Open();
            this.DisplaySize();
            this.DisplayAffiliation();
            this.DisplayAttributes();
            this.DisplaySkills();
            // Subscribing after the display calls means continue or cancel can only reach Accepted
            // or Canceled once the summary is filled. Each Open adds one handler per event, so
            // Open and Close are meant to alternate.
            this.navigator.ContinueRequested += this.Navigator_ContinueRequested;
            this.navigator.CancelRequested += this.Navigator_CancelRequested;
        }

        public void Close()
        {
            // Handlers are detached before the view closes, so later navigator requests no longer
            // raise this controller's events.
            this.navigator.ContinueRequested -= this.Navigator_ContinueRequested;
            this.navigator.CancelRequested -= this.Navigator_CancelRequested;
            this.view.Close();
        }

        private void Navigator_ContinueRequested(object sender, EventArgs e)
        {
            this.Accepted?.Invoke(this, null);
        }

        private void Navigator_CancelRequested(object sender, EventArgs e)
        {
            this.Canceled?.Invoke(this, null);
        }

        private void DisplaySize()
        {
            this.view.DisplaySize(this.summaryData.UnitSize);
        }

        private void DisplayAffiliation()
        {
            var affiliation = this.summaryData.Identity.Affiliation;
            this.view.DisplayAffiliation(affiliation.Cohort, affiliation.Legion);
        }

        private void DisplayAttributes()
        {
            this.view.DisplayAttributes(this.summaryData.AbilitiesAssignment.AverageAttributes);
        }

        /// <summary>
        /// Each legionary skill and century skill is shown as its average initial and potential
        /// values from the abilities assignment, plus that skill's text from the initial skill
        /// descriptions, which is read on every call.
        /// </summary>
        private void DisplaySkills()
        {
            ModifiableLegionarySkillSet initialLegSkills = this.summaryData.AbilitiesAssignment.AverageSkillsInitial;
            ModifiableLegionarySkillSet potentialLegSkills = this.summaryData.AbilitiesAssignment.AverageSkillsPotential;
            this.view.DisplaySword(initialLegSkills.ShortSword, potentialLegSkills.ShortSword, this.initialSkillDescriptions.ShortSword);
            this.view.DisplayShield(initialLegSkills.Shield, potentialLegSkills.Shield, this.initialSkillDescriptions.Shield);
            this.view.DisplayJavelin(initialLegSkills.Javelin, potentialLegSkills.Javelin, this.initialSkillDescriptions.Javelin);
            this.view.DisplayDiscipline(initialLegSkills.Discipline, potentialLegSkills.Discipline, this.initialSkillDescriptions.Discipline);

            ModifiableCenturySkillSet initialCnSkills = this.summaryData.AbilitiesAssignment.CenturySkillsInitial;
            ModifiableCenturySkillSet potentialCnSkills = this.summaryData.AbilitiesAssignment.CenturySkillsPotential;
            this.view.DisplayEngineering(initialCnSkills.Engineering, potentialCnSkills.Engineering, this.initialSkillDescriptions.Engineering);
            this.view.DisplayArtillery(initialCnSkills.Artillery, potentialCnSkills.Artillery, this.initialSkillDescriptions.Artillery);
        }
        /// <summary>
        /// Passes the whole name list and the shared random generator to the picker. The result is
        /// written into the summary data's affiliation, overwriting the first cohort name set by
        /// CenturySummaryFactory.
        /// </summary>
        private void PickCohortName(IEnumerable<LocalizableText> cohortPossibleNames)
        {
            var pickedName = RandomElementPicker.PickElement(cohortPossibleNames, RandomLocator.RandomGenerator);
            this.summaryData.Identity.Affiliation.ReplaceCohortName(pickedName);
        }
    }
}
