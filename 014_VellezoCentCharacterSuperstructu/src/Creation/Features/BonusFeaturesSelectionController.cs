/*
 * Runs the bonus feature screen: it fills the view's list from the feature catalogue, shows
 * details on request, and adds or removes features in the player's selection while keeping every
 * chosen feature valid. A pick is added first and removed again if any chosen feature then fails
 * its checks; a removal is done first and undone the same way. The constructor subscribes to the
 * view's list events once, while Open and Close subscribe and unsubscribe the navigator's continue
 * and cancel events, so the two calls must alternate. Cancel clears the selection, asking for
 * confirmation first if anything was chosen.
 */
using System;
using System.Linq;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.CharacterSuperstructure.Creation.Formatters;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Features
{
    public class BonusFeaturesSelectionController
    {

        private IBonusFeaturesSelectionView view;
        private readonly IPlayerCreationSelection creationData;
        private readonly ICreationNavigator navigator;
        private readonly BonusFeaturesData featuresInitData;
        private readonly AbilitiesFormatter formatter;
        public event EventHandler Accepted;
        public event EventHandler Canceled;

        public BonusFeaturesSelectionController(IBonusFeaturesSelectionView view, IPlayerCreationSelection creationData,
            BonusFeaturesData featuresInitData, AbilitiesFormatter formatter)
        {
            this.view = view;
            this.creationData = creationData;
            this.featuresInitData = featuresInitData;
            this.formatter = formatter;
            // The navigator comes from the view, so the controller and the view share it.
            navigator = view.Navigator;

            // Rows are added once here, before any view event is handled; later passes only update
            // them through RefreshList.
            InitList();

            view.DetailsRequested += View_DetailsRequested;
            view.DetailsCancelled += View_DetailsCancelled;
            view.FeaturePicked += View_FeaturePicked;
            view.FeatureRemoved += View_FeatureRemoved;
        }

        public void Close()
        {
            // These removals pair with the subscriptions in Open. Without them the next Open would
            // attach the handlers a second time, and one press would raise Accepted or Canceled
            // twice.
            navigator.ContinueRequested -= Navigator_ContinueRequested;
            navigator.CancelRequested -= Navigator_CancelRequested;

            view.Close();
        }

        public void Open()
        {
            // Brings the list, totals and remaining count in line with creationData as it stands
            // whenever the screen is reopened.
            RefreshList();
            
            view.RefreshAttributes(creationData.TotalAttributes);
            view.RefreshSkills(creationData.TotalSkills, creationData.TotalPotentialSkills);
            view.RefreshRemaining(creationData.BonusFeaturesSelected.Remaining);

            view.Open();

            // Continue is enabled whatever the number of chosen features, including none.
            navigator.SetEnableContinue(true);

            navigator.ContinueRequested += Navigator_ContinueRequested;
            navigator.CancelRequested += Navigator_CancelRequested;
        }

        private void View_DetailsRequested(object sender, string featureId)
        {
            var feature = SelectFeatureById(featureId);
            // An unknown id finds no feature and is ignored.
            if (feature != null)
            {
                var featureForDisplay = AdaptFeatureForDisplay(feature);
                view.ShowFeatureDetails(featureForDisplay);
            }
        }

        private void View_DetailsCancelled(object sender, EventArgs e)
        {
            view.HideFeatureDetails();
        }

        private void View_FeaturePicked(object sender, string featureId)
        {
            var feature = SelectFeatureById(featureId);
            if (feature != null)
            {
                // AddBonusFeature returns false both when the cap is reached and when the same Id
                // is already chosen; either way the limit alert is shown.
                var selectionSuccessful = creationData.BonusFeaturesSelected.AddBonusFeature(feature);

                if (selectionSuccessful)
                {
                    // First pass: every other chosen feature must still meet its requirements
                    // through IsReqSatisfiedWithoutSelf against the current totals. For example,
                    // if A is chosen and picking B leaves A failing against
                    // creationData.TotalAttributes, B is taken out again.
                    var selectionDenied = false;
                    foreach (var selectedFeature in creationData.BonusFeaturesSelected.BonusFeatures)
                    {
                        // don't test the attribute cost here obviously, or one of the two feature will also get deselected
                        // and that obviously needs to ignore the feature on which we work... cause circular reference
                        if (selectedFeature.Id == feature.Id)
                            continue;

                        if (!selectedFeature.IsReqSatisfiedWithoutSelf(creationData.TotalAttributes))
                        {
                            selectionDenied = true;
                            break;
                        }
                    }

                    // Second pass: every chosen feature, the new one included, must be available
                    // against the whole selection, which catches a conflict listed on either side.
                    // The break at the top ends the loop on the iteration after the first failure.
                    foreach (var selectedFeature in creationData.BonusFeaturesSelected.BonusFeatures)
                    {
                        if (selectionDenied)
                        {
                            break;
                        }

                        if (!selectedFeature.IsAvailable(creationData.TotalAttributes,
                            creationData.BonusFeaturesSelected.BonusFeatures))
                        {
                            selectionDenied = true;
                        }

                    }

                    if (selectionDenied)
                    {
                        creationData.BonusFeaturesSelected.RemoveBonusFeature(feature);
                        view.AlertSelectionDenied();
                        return;
                    }

                    // Only a successful pick gets here. The picked feature's details, the totals
                    // and the remaining count are redrawn, and then the list flags.
                    RefreshAfterFeatureChange(feature);
                    RefreshList();
                }
                else
                {
                    view.AlertLimitReached();
                }
            }
        }

        private void View_FeatureRemoved(object sender, string featureId)
        {
            var feature = SelectFeatureById(featureId);
            if (feature != null)
            {
                // Removal comes first so that the checks see the selection without this feature.
                // If any remaining feature then fails either check, the feature is added back,
                // which appends it and may change its position, and the removal alert is shown.
                creationData.BonusFeaturesSelected.RemoveBonusFeature(feature);

                var removalDenied = false;
                foreach (var selectedFeature in creationData.BonusFeaturesSelected.BonusFeatures)
                {
                    if (!selectedFeature.IsAvailable(creationData.TotalAttributes,
                            creationData.BonusFeaturesSelected.BonusFeatures)
                        || !selectedFeature.IsReqSatisfiedWithoutSelf(creationData.TotalAttributes))
                    {
                        creationData.BonusFeaturesSelected.AddBonusFeature(feature);
                        view.AlertRemovalDenied();
                        removalDenied = true;
                        break;
                    }
                }

                if (!removalDenied)
                {
                    RefreshAfterFeatureChange(feature);
                    RefreshList();
                }
            }
        }

        private void Navigator_ContinueRequested(object sender, EventArgs e)
        {
            Accepted?.Invoke(this, null);
        }

        private void Navigator_CancelRequested(object sender, EventArgs e)
        {
            // Wrapped in an action so the same cancel path runs either directly or from the view's
            // confirmation.
            Action action = () => { OnCancel(); };

            // With nothing chosen, clearing discards nothing, so no confirmation is asked.
            if (creationData.BonusFeaturesSelected.IsEmpty)
            {
                action.Invoke();
                return;
            }
            view.AskConfirmClose(action);
        }

        private void InitList()
        {
            foreach (var bonus in featuresInitData.BonusFeatures)
            {
                var available = bonus.IsAvailable(creationData.TotalAttributes, creationData.BonusFeaturesSelected.BonusFeatures);
                view.AddListFeature(bonus.Id, bonus.FeatureName, available);
            }
        }

        private void RefreshList()
        {
            foreach (var bonus in featuresInitData.BonusFeatures)
            {
                // Chosen features are marked selected without an availability check. The others
                // get their flag recomputed, because picks and removals change the totals and the
                // selection.
                if (creationData.BonusFeaturesSelected.ContainsId(bonus.Id))
                {
                    view.SetListFeatureSelected(bonus.Id);
                }
                else
                {
                    var available = bonus.IsAvailable(creationData.TotalAttributes,
                        creationData.BonusFeaturesSelected.BonusFeatures);
                    view.SetListFeatureAvailable(bonus.Id, available);
                }
            }
        }

        private void RefreshAfterFeatureChange(BonusFeature affectedFeature)
        {
            var featureForDisplay = AdaptFeatureForDisplay(affectedFeature);
                
            view.ShowFeatureDetails(featureForDisplay);
            view.RefreshAttributes(creationData.TotalAttributes);
            view.RefreshSkills(creationData.TotalSkills, creationData.TotalPotentialSkills);
            view.RefreshRemaining(creationData.BonusFeaturesSelected.Remaining);
        }

        private BonusFeatureForDisplay AdaptFeatureForDisplay(BonusFeature feature)
        {
            // Requirements are formatted together with the current totals, so each call reflects
            // the selection at that moment.
            var minRequirements = formatter.RequirementsFormatter.FormatMinRequirements(feature.Requirements, creationData.TotalAttributes);

            var maxRequirements = formatter.RequirementsFormatter.FormatMaxRequirements(feature.Requirements,
                creationData.TotalAttributes);
            var modifiers = formatter.ModifiersFormatter.FormatModifiers(feature.Modifiers);

            var featureForDisplay = new BonusFeatureForDisplay(feature.Id, feature.FeatureName, minRequirements,
                modifiers);

            // Maximums are assigned only when there are any; otherwise the display object keeps
            // its empty default list.
            if (maxRequirements.Count() > 0)
            {
                featureForDisplay.MaxRequirements = maxRequirements;
            }

            foreach (var incompatibleFeature in feature.IncompatibleFeatures)
            {
                // A conflicting feature is flagged selected when any chosen feature has its Id,
                // which feeds IsRequirementsSatisfied on the display object.
                var incompatibleFeatureForDisplay =
                    new IncompatibleFeatureForDisplay(incompatibleFeature.Id, incompatibleFeature.FeatureName)
                    {
                        IsSelected = creationData.BonusFeaturesSelected.BonusFeatures.Any(f =>
                            f.Id == incompatibleFeature.Id)
                    };
                featureForDisplay.AddIncompatibleFeature(incompatibleFeatureForDisplay);
            }
            featureForDisplay.SetIsSelected(creationData.BonusFeaturesSelected);
            return featureForDisplay;
        }

        private BonusFeature SelectFeatureById(String id)
        {
            // Returns the first catalogue match by Id, or null when none matches.
            return featuresInitData.BonusFeatures.FirstOrDefault(bf => bf.Id == id);
        }

        private void OnCancel()
        {
            // The selection is cleared before Canceled is raised, so leaving by cancel discards
            // every pick.
            creationData.BonusFeaturesSelected.ClearBonusFeatures();
            Canceled?.Invoke(this, null);
        }

    }
}
