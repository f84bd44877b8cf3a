using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UnityExtentions;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Image with animation via a sequence of Sprites
    /// and a CanvasGroup for visibility
    /// </summary>
    public class ImageAnimator : MonoBehaviour
    {
        [SerializeField] private Image imgAnimated;
        [SerializeField] private CanvasGroup cgVisibility;
        [SerializeField, Tooltip("Animation Duration")]
        private SharedFloat duration;

        private SpriteSequence animationSprites;

        /// <summary>
        /// Sets the sprites to use as animation sequence
        /// </summary>
        /// <param name="sprites">Animated sequence of sprites, played in order</param>
        public void SetSprites(SpriteSequence sprites)
        {
            // Hides the image and stops a running animation, so the old sequence never shows after
            // a swap.
            CanvasGroupManipulator.Hide(cgVisibility);
            StopAllCoroutines();

            animationSprites = sprites;
        }

        /// <summary>
        /// Makes this object's CanvasGroup visible and starts animating every sprite in 
        /// the current <see cref="SpriteSequence"/> for the duration contained by <see cref="duration"/>
        /// </summary>
        /// <param name="speed">Multiplies the speed of the animation by this factor</param>
        public void LaunchAnimation(float speed = 1.0f)
        {
            // Visibility is restored before the frames start, so the first sprite is seen at once.
            CanvasGroupManipulator.MakeOnlyVisible(cgVisibility);
            // Running coroutines are not stopped here, so a second launch runs alongside the first
            // one.
            StartCoroutine(Animate(speed));
        }

        private void Awake()
        {
            CanvasGroupManipulator.Hide(cgVisibility);
        }

        private void OnDisable()
        {
            StopAllCoroutines();
        }

        private IEnumerator Animate(float speed)
        {
            if (animationSprites == null)
            {
                // With no sequence or an empty one, the group stays visible and nothing is
                // animated.
                yield break;
            }
            if (animationSprites.Sprites.Count == 0)
            {
                yield break;
            }

            // The duration is shared across the frames; 2 seconds at speed 2 with 4 sprites gives
            // 0.25 seconds per frame. A speed of zero divides by zero.
            float frameLength = duration.Value / speed / animationSprites.Sprites.Count;
            foreach (Sprite sprite in animationSprites.Sprites)
            {
                imgAnimated.sprite = sprite;
                // WaitForSeconds uses scaled time, so a time scale of zero pauses the animation.
                yield return new WaitForSeconds(frameLength);
            }

            // Hidden at the end so the last frame does not stay on screen.
            CanvasGroupManipulator.Hide(cgVisibility);
        }

        private void OnValidate()
        {
        }
    }
}
