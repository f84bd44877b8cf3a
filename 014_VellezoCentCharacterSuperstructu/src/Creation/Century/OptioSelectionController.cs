/*
 * Runs the optio choice step of century creation. The constructor gives each candidate a freshly
 * drawn name whose praenomen and nomen differ from those of earlier candidates, stores the result
 * by CandidateId and shows it in the view. Picking a candidate writes it into the shared
 * CenturyCreationSelection and enables continue. Continue raises Accepted at once, while cancel
 * first asks the view for confirmation.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    using Vellezo.Cent.CharacterSuperstructure.Entities;
    using Vellezo.Cent.Characters.Attributes;
    using Vellezo.Cent.Characters.Skills;
    using System;
    using System.Collections.Generic;

    public class OptioSelectionController
    {
        public event EventHandler Accepted;
        public event EventHandler Canceled;

        private IOptioSelectionView view;
        private ICreationNavigator navigator;
        private CenturyCreationSelection creationData;
        /// <summary>
        /// Keyed by CandidateId. Dictionary.Add throws ArgumentException if two candidates share an
        /// id, and looking up an unknown id throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, LegionaryRawData> candidates;
        private LegionaryNamePicker optioNamePicker;
        private IPlayerNameComparer playerNameComparer;

        public OptioSelectionController(
            IOptioSelectionView view,
            CenturyCreationSelection creationData,
            IList<IOptioCandidateData> candidatesData,
            LegionaryNamePicker optioNamePicker,
            IPlayerNameComparer playerNameComparer)
        {
            this.view = view;
            this.creationData = creationData;
            this.optioNamePicker = optioNamePicker;
            this.playerNameComparer = playerNameComparer;
            this.navigator = this.view.Navigator;
            // These lists live only for the constructor, so names are unique within one batch of
            // candidates, not across separate controllers.
            List<string> praenominaUsed = new List<string>();
            List<string> nominaUsed = new List<string>();
            this.candidates = new Dictionary<string, LegionaryRawData>();
            // Subscribed in the constructor rather than in Open, so picks are handled from
            // construction on and are not detached in Close.
            this.view.OptioPicked += this.View_OptioPicked;
            foreach (IOptioCandidateData candidateDatum in candidatesData)
            {
                LegionaryRawData candidateData = this.CompleteCandidateData(candidateDatum, praenominaUsed, nominaUsed);
                this.candidates.Add(candidateDatum.CandidateId, candidateData);
                this.view.ShowCandidate(this.AdaptCandidateForDisplay(candidateDatum.CandidateId, candidateData));
            }
        }

        public void Open()
        {
            this.view.Open();
            // Continue is enabled here only if the selection already holds an optio, for example
            // from an earlier pick on the same CenturyCreationSelection.
            this.RefreshContinueAllowed();
            this.navigator.ContinueRequested += this.Navigator_ContinueRequested;
            this.navigator.CancelRequested += this.Navigator_CancelRequested;
        }

        public void Close()
        {
            this.navigator.ContinueRequested -= this.Navigator_ContinueRequested;
            this.navigator.CancelRequested -= this.Navigator_CancelRequested;
            this.view.Close();
        }

        private void View_OptioPicked(object sender, string optioId)
        {
            LegionaryRawData selectedCandidateData = this.GetCandidateById(optioId);
            this.RegisterSelectedCandidate(selectedCandidateData);
        }

        private void Navigator_ContinueRequested(object sender, EventArgs e)
        {
            this.Accepted?.Invoke(this, null);
        }

        /// <summary>
        /// Cancel is not immediate: the view receives OnCancel as a callback, and Canceled is
        /// raised only if that callback runs.
        /// </summary>
        private void Navigator_CancelRequested(object sender, EventArgs e)
        {
            this.view.AskConfirmClose(() => this.OnCancel());
        }

        private LegionaryRawData CompleteCandidateData(IOptioCandidateData candidateData, List<string> praenominaUsed, List<string> nominaUsed)
        {
            LegionaryName name;
            // Redraws until neither part is taken. With candidates named A B and C D already, a
            // draw of A E is rejected for its praenomen and C F for its nomen. A draw of E F is
            // accepted, and both parts are recorded.
            do
            {
                name = this.optioNamePicker.PickName(this.playerNameComparer, new LegionaryNameComparerNull());
            } while (praenominaUsed.Contains(name.Praenomen.GetLocalizedText()) || nominaUsed.Contains(name.Nomen.GetLocalizedText()));
            praenominaUsed.Add(name.Praenomen.GetLocalizedText());
            nominaUsed.Add(name.Nomen.GetLocalizedText());
            LegionaryRawData result = new LegionaryRawData(
                name,
                candidateData.Attributes,
                candidateData.SkillsCurrent,
                candidateData.SkillsPotential);
            // Only the ids of previous ranks are copied into the raw data.
            foreach (var role in candidateData.PreviousRanks)
            {
                result.PreviousRankIds.Add(role.Id);
            }

            return result;
        }

        private CandidateForDisplay AdaptCandidateForDisplay(string candidateId, LegionaryRawData candidateData)
        {
            return new CandidateForDisplay(
                candidateId,
                candidateData.LegionaryName.GetCharacterName(),
                candidateData.Attributes,
                candidateData.SkillsCurrent,
                candidateData.SkillsPotential);
        }

        private LegionaryRawData GetCandidateById(string candidateId)
        {
            return this.candidates[candidateId];
        }

        private void RegisterSelectedCandidate(LegionaryRawData selectedCandidateData)
        {
            this.creationData.OptioCandidateSelected = selectedCandidateData;
            this.RefreshContinueAllowed();
        }

        private void OnCancel()
        {
            this.Canceled?.Invoke(this, null);
        }

        /// <summary>
        /// Continue stays disabled until a candidate has been picked; a later pick replaces the
        /// selection and keeps continue enabled.
        /// </summary>
        private void RefreshContinueAllowed()
        {
            this.navigator.SetEnableContinue(this.creationData.OptioCandidateSelected != null);
        }
    }
}
