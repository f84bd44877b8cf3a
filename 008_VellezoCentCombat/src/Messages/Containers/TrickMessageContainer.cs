using Vellezo.Cent.Localization;
using Vellezo.Cent.Combat.Modifiers;
using UnityEngine;

namespace Vellezo.Cent.Combat.Messages.Containers
{
    public class TrickMessageContainer : ScriptableObject, ITrickMessageContainer
    {
        [SerializeField]
        private BasicFailableMessageContainer basicMessageContainer;
        [Space(10)]
        [SerializeField]
        private LocalizableText logFailureNoLoss;
        [SerializeField]
        private LocalizableText logLowerIntellect;
        [SerializeField]
        private LocalizableText damageDetail;
        [Space(10)]
        [SerializeField]
        private ConsequencesMessageContainer consequencesMessageContainer;

        public CombatMessageTemplate Failure
        {
            get => basicMessageContainer.Failure;
        }
        public CombatMessageTemplate PrimarySuccess
        {
            get => basicMessageContainer.PrimarySuccess;
        }
        public string Opening
        {
            get => basicMessageContainer.Opening;
        }
        public string PrimaryRollTitle
        {
            get => basicMessageContainer.PrimaryRollTitle;
        }
        public string PrimaryRollModifierTitle
        {
            get => basicMessageContainer.PrimaryRollModifierTitle;
        }
        public string LogPrimaryRoll
        {
            get => basicMessageContainer.LogPrimaryRoll;
        }
        public IModifierDescriptorSet ModifierDescriptors
        {
            get => basicMessageContainer.ModifierDescriptors;
        }

        public string LogFailureNoLoss => logFailureNoLoss.GetLocalizedText();
        public string LogLowerIntellect => logLowerIntellect.GetLocalizedText();
        public string DamageDetail => damageDetail.GetLocalizedText();

        public string LogMoraleLossByHealth => consequencesMessageContainer.LogMoraleLossByHealth;
        public string LogTooDefensiveAverted => consequencesMessageContainer.LogTooDefensiveAverted;
        public string LogTooDefensiveLoss => consequencesMessageContainer.LogTooDefensiveLoss;
        public string LogTooDefensiveRollTitle => consequencesMessageContainer.LogTooDefensiveRollTitle;
        public string LogTooDefensiveRollMessage => consequencesMessageContainer.LogTooDefensiveRollMessage;

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (basicMessageContainer == null)
            {
                basicMessageContainer = BasicFailableMessageContainer.Empty(this);
            }
#endif
        }
    }
}
