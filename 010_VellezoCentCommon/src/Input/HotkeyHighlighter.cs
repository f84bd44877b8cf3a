/*
 * While the bound listener is listening, pressing Alt shows a highlight panel on each
 * highlightable key trigger under this object, and releasing Alt removes them. Update polls the
 * listener and both Alt keys each frame. Highlight fills the shared panel list through the
 * factory, and TurnOffHighlight empties it. isHighlighting records whether panels are up, so the
 * panels are also cleared when the listener stops listening or the component is disabled.
 */
using Vellezo.Cent.Common.Input.Triggers;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    public class HotkeyHighlighter : MonoBehaviour
    {
        [SerializeField, Tooltip("The Input Listener connected to this Hotkey highlighter. The request to highlight hotkeys will only work when this is the current inputlistener")]
        private InputListenerBase boundListener;
        [SerializeField]
        private HotkeyHighlightPanelFactory highlightingPanelFactory;

        /// <summary>
        /// Holds the panels made by Highlight; TurnOffHighlight clears it so the next Alt press
        /// starts from an empty list.
        /// </summary>
        private List<IHotkeyHighlightPanel> highlightPanels = new List<IHotkeyHighlightPanel>();

        private bool isHighlighting;

        private void Update()
        {
            // If the listener stops listening while panels are shown, they are removed once, and
            // Alt is then ignored until it listens again.
            if (!boundListener.Listening)
            {
                if (isHighlighting)
                {
                    TurnOffHighlight();
                    isHighlighting = false;
                }
                return;
            }

            // GetKeyDown and GetKeyUp are true only on the frame of the press or release, so
            // panels are made once per press rather than every frame.
            if (UnityEngine.Input.GetKeyDown(KeyCode.LeftAlt) || UnityEngine.Input.GetKeyDown(KeyCode.RightAlt))
            {
                Highlight();
                isHighlighting = true;
                return;
            }

            if (UnityEngine.Input.GetKeyUp(KeyCode.LeftAlt) || UnityEngine.Input.GetKeyUp(KeyCode.RightAlt))
            {
                TurnOffHighlight();
                isHighlighting = false;
            }
        }

        private void Highlight()
        {
            IEnumerable<IKeyTrigger> keyTriggers = GetComponentsInChildren<IKeyTrigger>();

            foreach (IKeyTrigger keyTrigger in keyTriggers)
            {
                if (keyTrigger.Highlightable)
                {
                    IHotkeyHighlightPanel p = highlightingPanelFactory.MakePanel(keyTrigger.Transform, keyTrigger.HotkeySymbol);
                    highlightPanels.Add(p);
                }
            }
        }

        private void TurnOffHighlight()
        {
            foreach (IHotkeyHighlightPanel panel in highlightPanels)
            {
                // Entries that are null or no longer report IsAlive are skipped rather than
                // removed again.
                if (panel != null && panel.IsAlive)
                {
                    panel.Remove();
                }
            }
            highlightPanels.Clear();
        }

        private void OnDisable()
        {
            // Clears any shown panels when the component is disabled, which Unity also does before
            // destroying it.
            TurnOffHighlight();
        }

        private void OnValidate()
        {
        }
    }
}
