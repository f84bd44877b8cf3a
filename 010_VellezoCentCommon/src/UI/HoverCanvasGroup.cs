using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Manipulation of <see cref="CanvasGroupManipulator"/> to display this object's owned
    /// graphical content when the mouse cursor hovers the <see cref="HoverTrigger"/> property
    /// </summary>
    public class HoverCanvasGroup : MonoBehaviour
    {
        [SerializeField] private CanvasGroup cgToShow;
        [SerializeField] private HoverTrigger hoverTrigger;

        private void Awake()
        {
            // Starts hidden, so the content appears only while the cursor is over the trigger.
            CanvasGroupManipulator.Hide(cgToShow);
            // These handlers are never removed; the trigger keeps a reference to this object as
            // long as it lives.
            hoverTrigger.Hovered += HoverTrigger_Hovered;
            hoverTrigger.Abandoned += HoverTrigger_Abandoned;
        }

        private void HoverTrigger_Hovered(object sender, System.EventArgs e)
        {
            CanvasGroupManipulator.Show(cgToShow);
        }

        private void HoverTrigger_Abandoned(object sender, System.EventArgs e)
        {
            CanvasGroupManipulator.Hide(cgToShow);
        }

        private void OnValidate()
        {
        }
    }
}
