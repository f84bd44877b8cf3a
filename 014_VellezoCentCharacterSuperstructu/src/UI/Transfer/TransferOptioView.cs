/*
 * Window for choosing between two optio candidates, one shown as tesserarius and one as evocatus,
 * whose detail panels share a ToggleGroup. Choosing a candidate raises TesserariusPicked or
 * EvocatusPicked and enables Done. The controller can then show the opinion consequence and enable
 * or disable Done itself. Done only raises DoneRequested; the view does not close itself.
 */
using System;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Transfer
{
    /// <summary>
    ///     View for transfer of candidates into the role of optio.
    /// </summary>
    public class TransferOptioView : MonoBehaviour, ITransferOptioView
    {
        [SerializeField]
        private OptioCandidateDetail candidateTesserarius;
        [SerializeField]
        private OptioCandidateDetail candidateEvocatus;
        [SerializeField]
        private ToggleGroup tgpSelection;
        [SerializeField]
        private Button btnDone;

        [Space]
        [SerializeField]
        private Transform pnlChoiceConsequence;
        [SerializeField]
        private TMP_Text txtChoiceConsequence;
        [SerializeField]
        private LocalizableText consequenceTpl;
        [SerializeField]
        private OpinionNameTable opinionNames;

        public event EventHandler TesserariusPicked;
        public event EventHandler EvocatusPicked;
        public event EventHandler DoneRequested;

        /// <summary>
        /// The candidate's Selected subscription, which enables Done, is made here and not in
        /// Awake, so a candidate must be loaded before picking it has any effect.
        /// </summary>
        public void LoadTesserarius(CandidateForDisplay tesserarius)
        {
            this.candidateTesserarius.DisplayCandidate(tesserarius);
            this.candidateTesserarius.SetToggleGroup(this.tgpSelection);
            this.candidateTesserarius.Selected += CandidateTesserarius_Selected;
        }

        public void LoadEvocatus(CandidateForDisplay evocatus)
        {
            this.candidateEvocatus.DisplayCandidate(evocatus);
            this.candidateEvocatus.SetToggleGroup(this.tgpSelection);
            this.candidateEvocatus.Selected += CandidateEvocatus_Selected;
        }

        /// <summary>
        /// Fills the localized template by replacing its NAME and VAL parameters with the localized
        /// troop opinion name and the formatted change. It then reveals the consequence panel that
        /// Awake hides.
        /// </summary>
        public void DisplayConsequence(int opinionChange)
        {
            this.pnlChoiceConsequence.gameObject.SetActive(true);
            LocalizationParameterSetter lps = new LocalizationParameterSetter(this.consequenceTpl.GetLocalizedText());
            lps.SetParam("NAME", this.opinionNames.Troop.GetLocalizedText());
            lps.SetParam("VAL", ReadableValue.NumberToString(opinionChange, true));
            this.txtChoiceConsequence.SetText(lps.Text);
        }

        public void SetEnableDone(bool enable)
        {
            this.btnDone.interactable = enable;
        }

        private void Awake()
        {
            this.pnlChoiceConsequence.gameObject.SetActive(false);
            this.btnDone.onClick.AddListener(OnDoneRequest);
        }

        /// <summary>
        /// The string payload from the candidate detail is not passed on. Listeners get only
        /// EventArgs.Empty and know which candidate was picked from which event fired.
        /// </summary>
        private void CandidateTesserarius_Selected(object sender, string e)
        {
            TesserariusPicked?.Invoke(this, EventArgs.Empty);
            this.btnDone.interactable = true;
        }

        private void CandidateEvocatus_Selected(object sender, string e)
        {
            EvocatusPicked?.Invoke(this, EventArgs.Empty);
            this.btnDone.interactable = true;
        }

        private void OnDoneRequest()
        {
            DoneRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {

        }
    }
}
