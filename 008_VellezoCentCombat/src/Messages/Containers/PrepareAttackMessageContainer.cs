/*
 * Holds the texts for a rolled action whose success can also turn out undisturbed. The opening,
 * roll and success or failure texts forward to a referenced BasicFailableMessageContainer, while
 * the undisturbed-success template and a potential-outcomes descriptor set are this asset's own
 * fields.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Messages.Containers {
    public class PrepareAttackMessageContainer : ScriptableObject, IUndisturbableMessageContainer, IBasicFailableMessageContainer {
        [SerializeField] private BasicFailableMessageContainer basicMessageContainer = null;

        [SerializeField, Space(10)]
        private CombatMessageTemplate successUndisturbed = null;

        [SerializeField]
        private Modifiers.PotentialOutcomesDescriptorSet potentialOutcomesDescriptors = null;


        public string Opening => basicMessageContainer.Opening;

        public CombatMessageTemplate Failure => basicMessageContainer.Failure;

        public CombatMessageTemplate PrimarySuccess => basicMessageContainer.PrimarySuccess;

        public string PrimaryRollTitle => basicMessageContainer.PrimaryRollTitle;

        public string PrimaryRollModifierTitle => basicMessageContainer.PrimaryRollModifierTitle;

        public string LogPrimaryRoll => basicMessageContainer.LogPrimaryRoll;

        public Modifiers.IModifierDescriptorSet ModifierDescriptors => basicMessageContainer.ModifierDescriptors;

        /// <summary>
        /// SuccessUndisturbed and PotentialOutcomesDescriptors are the only properties served from
        /// this asset's own fields; every other property forwards to basicMessageContainer.
        /// </summary>
        public CombatMessageTemplate SuccessUndisturbed => successUndisturbed;

        /// <summary>
        /// Serialized as the concrete PotentialOutcomesDescriptorSet but exposed only through
        /// IPotentialOutcomesDescriptorSet.
        /// </summary>
        public Modifiers.IPotentialOutcomesDescriptorSet PotentialOutcomesDescriptors => potentialOutcomesDescriptors;

        private void OnValidate() { }
    }
}
