/*
 * Produces short popup messages during a Foraging mission by cloning a text prefab under this
 * object and filling it with localized text.
 */
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Foraging
{
    /* Holds methods that produce quick popup messages related to target objects, and the descriptions/messages they bare. */
    public class ForagingPopupProducer : MonoBehaviour
    {

        [SerializeField]
        private TMP_Text txtPopupPrefab = null;

        [SerializeField]
        private LocalizableText individualFindMessage = default;


        public void ProduceIndividualFind()
        {
            CreatePopup().SetText(individualFindMessage.GetLocalizedText());
        }


        /// <summary>
        /// Every call instantiates a new copy parented to this transform; nothing in this class
        /// destroys the copies.
        /// </summary>
        private TMP_Text CreatePopup() => Instantiate(txtPopupPrefab, transform);

        
        private void OnValidate()
        {
            this.AssertFieldNotNull(nameof(txtPopupPrefab), txtPopupPrefab);

            this.AssertFieldNotNull(nameof(individualFindMessage), individualFindMessage);
        }
    }
}
