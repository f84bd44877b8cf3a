/*
 * An engagement alert that shows one message, either a preset rout text or a string supplied by
 * the caller. Closing takes two steps: the close button only raises DestroyRequested, and a
 * separate call to Destroy raises Closing and then removes the game object.
 */
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Combat.Formation.Engagement.Messages;
using System;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class EngagementAlertDisplay : MonoBehaviour, IFadeoutDestroyable
    {

        [SerializeField]
        private DelayedButton closer;

        [SerializeField]
        private TMP_Text txtMessage;

        [SerializeField]
        private EngagementAlertMessageSet messages;

        public event EventHandler DestroyRequested;
        public event EventHandler Closing;

        public void DisplayPlayerRout()
        {
            DisplayMessage(messages.PlayerRoutedCohesion);
        }

        public void DisplayPlayerInsufficientSize()
        {
            DisplayMessage(messages.PlayerRoutedSize);
        }

        public void DisplayCustomMessage(string message)
        {
            DisplayMessage(message);
        }

        /// <summary>
        /// This parameterless Destroy belongs to the class; the Destroy(gameObject) call inside it
        /// resolves to Unity's static Object.Destroy. Closing is raised first, while the object
        /// still exists, and its handlers receive null event args.
        /// </summary>
        public void Destroy()
        {
            Closing?.Invoke(this, null);
            Destroy(gameObject);
        }

        private void DisplayMessage(string message)
        {
            txtMessage.SetText(message, true);
        }

        private void Awake()
        {
            closer.Clicked += Closer_Clicked;
        }

        /// <summary>
        /// Raises DestroyRequested with null event args instead of destroying the alert directly.
        /// </summary>
        private void Closer_Clicked(object sender, EventArgs e)
        {
            DestroyRequested?.Invoke(this, null);
        }


        private void OnValidate()
        {
            
        }
    }
}
