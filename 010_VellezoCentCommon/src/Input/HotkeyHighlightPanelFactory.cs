/*
 * Instantiates the panel prefab as a child of the given container, publishes the hotkey symbol on
 * it, and returns it as IHotkeyHighlightPanel.
 */
using Vellezo.Cent.Common.Input.UI;
using UnityEngine;

namespace Vellezo.Cent.Common.Input
{
    public class HotkeyHighlightPanelFactory : ScriptableObject
    {
        [SerializeField]
        private HotkeyHighlightPanel panelPrefab;

        public IHotkeyHighlightPanel MakePanel(Transform container, string hotkeySymbol)
        {
            HotkeyHighlightPanel panel = Instantiate(panelPrefab, container);
            panel.PublishHotkey(hotkeySymbol);
            return panel;
        }
    }
}
