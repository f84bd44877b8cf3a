using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Modifies the visibility using a CanvasGroup depending on the use of the image
    /// </summary>
    public class HiddenImage : MonoBehaviour
    {
        [SerializeField] private Image img;
        [SerializeField] private CanvasGroup canvasGroup;

        private void Awake()
        {
            // Starts hidden only when no sprite is set in the scene; a preset sprite leaves the
            // group as it is.
            if (img.sprite == null)
            { 
                CanvasGroupManipulator.Hide(canvasGroup);
            }
        }

        /// <summary>
        /// Assigns a new graphical content and displays it
        /// </summary>
        /// <param name="sprite">Sprite to show</param>
        public void SetSprite(Sprite sprite)
        {
            img.sprite = sprite;
            // Any call reveals the group, even when the sprite passed is null.
            CanvasGroupManipulator.Show(canvasGroup);
        }
    
        private void OnValidate()
        {
        }
    }
}
