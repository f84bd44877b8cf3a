/*
 * Bonus feature picking screen. The list is built from AddListFeature entries keyed by a string
 * id. That same id comes back in the details, pick and remove events. The caller then marks
 * entries as selected or available, refreshes the remaining count and the ability preview, or
 * raises one of three alerts.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Features
{
    public interface IBonusFeaturesSelectionView
    { 
        event EventHandler<string> DetailsRequested;
        event EventHandler DetailsCancelled;
        event EventHandler<string> FeaturePicked;
        event EventHandler<string> FeatureRemoved;

        ICreationNavigator Navigator { get; }

        void Open();

        void Close();

        void AskConfirmClose(Action closeAction);

        void AddListFeature(string id, string name, bool available);

        void SetListFeatureSelected(string id);

        void SetListFeatureAvailable(string id, bool available);


        void RefreshRemaining(int remainingFeatures);

        void RefreshAttributes(IAttributeSet attributes);

        /// <summary>
        /// Current skills and potential skills are passed separately, both as readable legionary
        /// skill sets.
        /// </summary>
        void RefreshSkills(IReadableLegionarySkillSet skills, IReadableLegionarySkillSet potentialskills);

        void ShowFeatureDetails(BonusFeatureForDisplay feature);

        void HideFeatureDetails();


        void AlertLimitReached();

        void AlertSelectionDenied();

        void AlertRemovalDenied();
    }

}
