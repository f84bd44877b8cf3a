/*
 * List-and-detail view for choosing bonus features. AddListFeature instantiates one row per
 * feature, subscribes to its four events and keeps the row in a list. Row events are re-raised as
 * DetailsRequested, DetailsCancelled, FeaturePicked and FeatureRemoved. Lookups by id scan that
 * list in order and stop at the first match, so with duplicate ids only the first row is affected.
 * Alerts go to the alerter, and AskConfirmClose runs the close action either directly or from the
 * OK of a modal confirm.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.CharacterSuperstructure.Creation;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Modal;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Features
{
    public class BonusFeaturesSelectionView : MonoBehaviour, IBonusFeaturesSelectionView
    {
        [Header("List")]
        [SerializeField]
        [Tooltip("Will contain the list of Bonus Feature shown to the player")]
        private Transform featureListContainer;
        [SerializeField]
        [Tooltip("Prefab used to create selectable elements of the Bonus Feature list shown to the player")]
        private SelectableDetailedElement featureRecordPrefab;
        [SerializeField]
        [Tooltip ("Contains the remaining number of Features that can be selected.")]
        private TMP_Text txtRemainingFeatures;
        
        [Header("Details")]
        [SerializeField]
        [Tooltip("Detailed view for a specific bonus feature.")]
        private BonusFeatureDetail featureDetails;
        [SerializeField]
        [Tooltip("Panel shown when no feature has been selected yet")]
        private Transform panelNoDetails;

        [Header("Current Abilities")]
        [SerializeField]
        private PlayerAttributesView attributesSummary;
        [SerializeField]
        private PlayerSkillsView skillsSummary;
        [SerializeField]
        private PlayerSkillsView potentialsSummary;

        [Header("Alerts")]
        [SerializeField]
        private BonusFeaturesAlert alerter;
        [SerializeField]
        private ModalConfirmFactory confirmFactory;
        [SerializeField]
        private ConfirmData closeConfirmData;

        [Header("Navigation")]
        [SerializeField]
        private CreationNavigator navigator;
        [Space(10)]
        [SerializeField]
        [Tooltip("The root element of this view")]
        private Canvas viewContainer;

        /// <summary>
        /// Rows are only added; neither Open nor Close empties this list or the container.
        /// </summary>
        private List<SelectableDetailedElement> features = new List<SelectableDetailedElement>();

        public event EventHandler<string> DetailsRequested;
        public event EventHandler DetailsCancelled;
        public event EventHandler<string> FeaturePicked;
        public event EventHandler<string> FeatureRemoved;
        public ICreationNavigator Navigator => navigator;

        public void AddListFeature(string id, string name, bool available)
        {
            SelectableDetailedElement newFeature = Instantiate(featureRecordPrefab, featureListContainer);
            newFeature.Populate(id, name);
            // Rows start available, so only unavailable ones need the extra call.
            if (!available)
            {
                newFeature.SetUnavailable();
            }
            newFeature.DetailsRequested += NewFeature_DetailsRequested;
            newFeature.DetailsCancelled += NewFeature_DetailsCancelled;
            newFeature.Selecting += NewFeature_Selecting;
            newFeature.Unselecting += NewFeature_Unselecting;

            features.Add(newFeature);
        }
        /// <summary>
        /// If no row matches, the method logs a warning and changes nothing.
        /// </summary>
        public void SetListFeatureSelected(string id)
        {
            foreach (SelectableDetailedElement feature in features)
            {
                if (feature.HasId(id))
                {
                    feature.Select();
                    return;
                }
            }
            Debug.LogWarning("No feature with id " + id + " was found in the view");
        }
        public void RefreshRemaining(int remainingFeatures)
        {
            // The count is formatted through ReadableValue rather than int.ToString.
            txtRemainingFeatures.SetText(ReadableValue.NumberToString(remainingFeatures), true);
        }
        /// <summary>
        /// Unlike SetListFeatureSelected, an unknown id here is ignored with no warning.
        /// </summary>
        public void SetListFeatureAvailable(string id, bool available)
        {
            foreach (SelectableDetailedElement feature in features)
            {
                if (feature.HasId(id))
                {
                    if (available)
                    {
                        feature.SetAvailable();
                    }
                    else
                    {
                        feature.SetUnavailable();
                    }
                    return;
                }
            }
        }

        public void ShowFeatureDetails(BonusFeatureForDisplay feature)
        {
            panelNoDetails.gameObject.SetActive(false);
            featureDetails.DisplayFeature(feature);
        }
        /// <summary>
        /// Only the placeholder panel is reactivated; featureDetails is neither hidden nor cleared
        /// here.
        /// </summary>
        public void HideFeatureDetails()
        {
            panelNoDetails.gameObject.SetActive(true);
        }

        public void RefreshAttributes(IAttributeSet attributes)
        {
            attributesSummary.ShowAttributes(attributes);
        }
        public void RefreshSkills(IReadableLegionarySkillSet skills, IReadableLegionarySkillSet potentialSkills)
        {
            skillsSummary.ShowSkills(skills);
            potentialsSummary.ShowSkills(potentialSkills);
        }


        /// <summary>
        /// When the confirm for this data is stopped, closeAction runs at once without a prompt.
        /// </summary>
        public void AskConfirmClose(Action closeAction)
        {
            if (confirmFactory.IsConfirmStopped(closeConfirmData))
            {
                closeAction();
                return;
            }

            // The stored confirm data is wrapped with an OkAction, so closeAction runs only when
            // the player confirms.
            ConfirmInitializer newConfirmData = new ConfirmInitializer(closeConfirmData)
            {
                OkAction = () => closeAction()
            };

            confirmFactory.MakeModalConfirm(newConfirmData);
        }

        public void Close()
        {
            viewContainer.gameObject.SetActive(false);
        }

        public void Open()
        {
            // Reactivating the placeholder means each opening starts with no feature details on
            // display.
            panelNoDetails.gameObject.SetActive(true);
            viewContainer.gameObject.SetActive(true);
        }

        public void AlertLimitReached()
        {
            alerter.LimitReached();
        }

        public void AlertSelectionDenied()
        {
            alerter.SelectionDenied();
        }

        public void AlertRemovalDenied()
        {
            alerter.RemovalDenied();
        }

        private void NewFeature_DetailsRequested(object sender, string featureId)
        {
            DetailsRequested?.Invoke(this, featureId);
        }
        private void NewFeature_DetailsCancelled(object sender, EventArgs e)
        {
            // The row's EventArgs are passed through unchanged, while the other forwards send only
            // the feature id.
            DetailsCancelled?.Invoke(this, e);
        }
        private void NewFeature_Selecting(object sender, string featureId)
        {
            // A row's Selecting and Unselecting are renamed to FeaturePicked and FeatureRemoved,
            // and the view sends itself as the sender.
            FeaturePicked?.Invoke(this, featureId);
        }
        private void NewFeature_Unselecting(object sender, string featureId)
        {
            FeatureRemoved?.Invoke(this, featureId);
        }

        private void OnValidate()
        {

        }

        
    }
}
