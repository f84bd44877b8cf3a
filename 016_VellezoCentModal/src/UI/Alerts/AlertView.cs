/*
 * Queues alerts raised through a static dispatcher event and shows them one at a time, in arrival
 * order, on a panel. Each dispatch adds the alert to the queue, and the display starts at once
 * only when the panel is hidden. Continue is enabled after the alert's real-time delay; it moves
 * on to the next alert and then runs the action of the alert that was closed.
 */
using System.Collections;
using System.Collections.Generic;
using Vellezo.Cent.Modal.Alerts;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Vellezo.Cent.Modal.UI.Alerts
{
    /// <summary>
    /// Shows the alerts that AlertDispatcher dispatches, one at a time in their order. Continue is
    /// offered once the alert's minimum display time has passed; it closes the alert and runs its
    /// action.
    /// </summary>
    public class AlertView : MonoBehaviour
    {
        [SerializeField]
        private GameObject alertPanel;
        [SerializeField]
        private TMP_Text txtMessage;
        [SerializeField]
        private Button btnContinue;

        private readonly Queue<AlertData> pendingAlerts = new Queue<AlertData>();
        private AlertData currentAlert;

        private void Awake()
        {
            alertPanel.SetActive(false);
            btnContinue.onClick.AddListener(Continue);
            AlertDispatcher.MessageDispatched += AlertDispatcher_MessageDispatched;
        }

        private void OnDestroy()
        {
            // The dispatcher's event is static, so without this the handler would still be called
            // after this view is destroyed.
            AlertDispatcher.MessageDispatched -= AlertDispatcher_MessageDispatched;
        }

        private void AlertDispatcher_MessageDispatched(object sender, AlertEventArgs e)
        {
            pendingAlerts.Enqueue(new AlertData(e.Message, e.ActionOnContinue, e.ForceDisplayTime));
            if (!alertPanel.activeSelf)
            {
                ShowNext();
            }
        }

        private void ShowNext()
        {
            // Stops the previous alert's delay, so that delay cannot enable Continue during the
            // next alert.
            StopAllCoroutines();
            alertPanel.SetActive(pendingAlerts.Count > 0);
            if (pendingAlerts.Count == 0)
            {
                return;
            }
            currentAlert = pendingAlerts.Dequeue();
            txtMessage.SetText(currentAlert.Message);
            btnContinue.interactable = false;
            StartCoroutine(AllowContinue(currentAlert.ForceDisplayTime));
        }

        private IEnumerator AllowContinue(float displayTime)
        {
            // The wait uses real time, so a paused time scale does not keep the button locked.
            yield return new WaitForSecondsRealtime(displayTime);
            btnContinue.interactable = true;
        }

        private void Continue()
        {
            // Read before ShowNext, which replaces currentAlert.
            UnityAction actionOnClose = currentAlert.ActionOnClose;
            ShowNext();
            actionOnClose?.Invoke();
        }
    }
}
