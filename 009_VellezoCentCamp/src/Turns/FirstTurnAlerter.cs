/*
 * Shows a batch of localized alerts at the start of the first camp turn. Initialize starts a
 * coroutine that waits one frame, then the shared alert delay, and only then checks the current
 * turn, so a turn change during the wait suppresses the alert.
 */
using Vellezo.Cent.Common.General;
using UnityEngine;
using Vellezo.Cent.Localization;
using System.Collections;
using System.Collections.Generic;
using Vellezo.Cent.Modal.Alerts;


namespace Vellezo.Cent.Camp.Turns
{
    public class FirstTurnAlerter : MonoBehaviour
    {
        [SerializeField]
        private LocalizableText[] messages;

        [SerializeField]
        private SharedFloat alertDelay;

        [SerializeField]
        private SharedFloat alertDuration;




        public void Initialize(CampModel campModel)
        {
            StartCoroutine(DisplayAlert(campModel));
        }


        public IEnumerator DisplayAlert(CampModel campModel)
        {
            yield return null;

            yield return new WaitForSeconds(alertDelay.Value);

            if(campModel.CurrentTurn == 1)
            {
                List<string> localized = new List<string>();

                // Messages are localized in array order at dispatch time and sent together as one
                // list.
                foreach (var m in messages)
                {
                    localized.Add(m.GetLocalizedText());                    
                }

                AlertDispatcher.Dispatch(localized);
            }
        }




        void OnValidate()
        {

        }
    }
}
