/*
 * Lets the player pick an optio from a list of candidates. ShowCandidate instantiates one
 * OptioCandidateDetail per candidate, adds it to the shared ToggleGroup and subscribes to its
 * Selected event. When a row's toggle turns on, the row raises Selected with its stored id. The
 * view forwards that id as OptioPicked and then stops the group from being switched off.
 * AskConfirmClose runs the given close action either at once or from the OK of a modal confirm.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Modal;


namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century
{
    public class OptioCandidateDetail : MonoBehaviour
    {
        /// <summary>
        /// Set by DisplayCandidate and sent by OnSelection, so DisplayCandidate has to run before
        /// the toggle can be switched on, or the id sent is null.
        /// </summary>
        private string candidateId;

        [SerializeField]
        private TMP_Text txtName;

        [SerializeField]
        private PlayerAttributesView attributesSummary;
        [SerializeField]
        private PlayerSkillsView skillsSummary;
        [SerializeField]
        private PlayerSkillsView potentialsSummary;
        [SerializeField]
        private Toggle tglSelection;

        public event EventHandler<string> Selected;

        public void DisplayCandidate(CandidateForDisplay candidate)
        {
            candidateId = candidate.Id;

            txtName.text = candidate.Name;
            attributesSummary.ShowAttributes(candidate.Attributes);
            skillsSummary.ShowSkills(candidate.SkillsCurrent);
            potentialsSummary.ShowSkills(candidate.SkillsPotential);
        }
        public void SetToggleGroup(ToggleGroup tgCandidates)
        {
            tglSelection.group = tgCandidates;
            // Each call adds another listener, so calling this twice on one row raises Selected
            // twice for each switch-on.
            tglSelection.onValueChanged.AddListener(isActive => { OnSelection(isActive); });
        }

        private void OnSelection(bool isActive)
        {
            // Only switching on is reported; the switch-off a row gets when another toggle in the
            // group takes over is ignored.
            if (isActive)
                Selected?.Invoke(this, candidateId);
        }

        private void OnValidate()
        {

        }

        
    }

    public class OptioSelectionView : MonoBehaviour, IOptioSelectionView
    {
        [Header("Prefabs")]
        [SerializeField]
        private OptioCandidateDetail candidatePrefab;

        [Header("Containers")]
        [SerializeField]
        private RectTransform candidatesContainer;

        [Header("Controls")]
        [SerializeField]
        private ToggleGroup tgpSelection;

        [Header("Alerts")]
        [SerializeField]
        private ModalConfirmFactory confirmFactory;
        [SerializeField]
        private ConfirmData closeConfirmData;

        [Space(10)]
        [SerializeField]
        [Tooltip("The root element of this view")]
        private Canvas viewContainer;
        [SerializeField]
        private CreationNavigator navigator;

        public event EventHandler<string> OptioPicked;

        public ICreationNavigator Navigator => navigator;

        public void Close()
        {
            viewContainer.gameObject.SetActive(false);
        }

        public void Open()
        {
            viewContainer.gameObject.SetActive(true);
        }

        /// <summary>
        /// Rows are only ever added; neither Open nor this method removes earlier candidates from
        /// the container.
        /// </summary>
        public void ShowCandidate(CandidateForDisplay candidate)
        {

            OptioCandidateDetail candidateConcrete = Instantiate(candidatePrefab, candidatesContainer);
            candidateConcrete.DisplayCandidate(candidate);
            candidateConcrete.SetToggleGroup(tgpSelection);

            // The view listens to every row, so whichever row turns on is reported as the pick.
            candidateConcrete.Selected += CandidateConcrete_Selected;

        }
        /// <summary>
        /// A stopped confirm means closeAction is run straight away, without asking.
        /// </summary>
        public void AskConfirmClose(Action closeAction)
        {
            if (confirmFactory.IsConfirmStopped(closeConfirmData))
            {
                closeAction();
                return;
            }

            // The stored confirm data is wrapped with an OkAction, so closeAction runs only if the
            // player confirms.
            ConfirmInitializer newConfirmData = new ConfirmInitializer(closeConfirmData)
            {
                OkAction = () =>
                {
                    closeAction();
                }
            };
            confirmFactory.MakeModalConfirm(newConfirmData);
        }

        private void CandidateConcrete_Selected(object sender, string candidateId)
        {
            // Listeners get the pick before the group is locked.
            OptioPicked?.Invoke(this, candidateId);
            
            // once selected not possible to unselect
            tgpSelection.allowSwitchOff = false;
        }

        private void OnValidate()
        {

        }

        
    }
}
