/*
 * Popup that shows a performance score and its change, and hands its own GameObject to the
 * animator's AnimationEndDestroyer behaviour.
 */
using UnityEngine;

using Vellezo.Cent.Common.Animation;
using Vellezo.Cent.Common.Utils;

using TMPro;

namespace Vellezo.Cent.Combat.UI.Performance
{
    public class IndividualPerformancePopup : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtScore;
        [SerializeField] private TMP_Text txtVariation;

        [Space(10)]
        [SerializeField] private Animator animator;

        public void InitText(int score, int variation)
        {
            txtScore.text = ReadableValue.NumberToString(score, true);
            txtVariation.text = ReadableValue.NumberToString(variation, true);

            // GetBehaviour returns null if the controller lacks that behaviour, so the animator
            // must include it.
            animator.GetBehaviour<AnimationEndDestroyer>().ToDestroy = gameObject;
        }

        private void OnValidate()
        {
        }
    }
}
