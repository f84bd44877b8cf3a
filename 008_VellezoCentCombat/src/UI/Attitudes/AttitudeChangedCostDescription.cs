/*
 * Fills a label with the localized message about changing attitude, inserting the configured
 * fatigue increment for a changed attitude as the PAR1 parameter.
 */
using Vellezo.Cent.Combat.Actions.FatigueCost;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Attitudes
{
	public class AttitudeChangedCostDescription : MonoBehaviour
	{
        [SerializeField]
        private TMP_Text txtChangedAfterFirstAction = null;
        [SerializeField]
        private LocalizableText messageText = null;
        [SerializeField]
        private FatigueCostConfiguration fatigueSettings = null;

        private void OnEnable()
        {
            // Built in OnEnable, so each time SetVisibility(true) reactivates the object, the text
            // is rebuilt from the current localization and fatigue settings.
            var locParamSetter = new LocalizationParameterSetter(messageText.GetLocalizedText());
            locParamSetter.SetParam("PAR1", ReadableValue.NumberToString(fatigueSettings.ChangedAttitudeIncrement, true));
            txtChangedAfterFirstAction.text = locParamSetter.Text;
        }

        public void SetVisibility(bool visible)
        {
            gameObject.SetActive(visible);
        }
		private void OnValidate()
		{
		}
	}
}
