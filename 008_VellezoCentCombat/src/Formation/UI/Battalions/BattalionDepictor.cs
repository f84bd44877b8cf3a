/*
 * Plays short sprite animations on a battalion in response to combat outcomes. Each public method
 * picks one sequence from the serialized set and hands it to the shared animator through
 * PlayDepiction.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Depictions;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UnityExtentions;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions
{
    public class BattalionDepictor : MonoBehaviour
    {
        [SerializeField]
        private ImageAnimator imageAnimator;

        [SerializeField]
        private BattalionSequenceSet depictionSequences;

        public void EngagementAdvantagePressSuffered()
        {
            // Being pressed after losing the engagement advantage is shown with the melee shock
            // sequence.
            PlayDepiction(depictionSequences.MeleeShock);
        }

        public void OpeningHailFullHit()
        {
            PlayDepiction(depictionSequences.OpeningHailFullHit);
        }

        public void OpeningHailReducedHit() {
            PlayDepiction(depictionSequences.OpeningHailReducedHit);
        }

        public void OpeningHailMiss() {
            PlayDepiction(depictionSequences.OpeningHailMiss);
        }
        
        private void PlayDepiction(SpriteSequence depictionSequence)
        {
            // The sprites are swapped before launching, so each call replaces whatever sequence an
            // earlier call left on the shared animator.
            imageAnimator.SetSprites(depictionSequence);
            imageAnimator.LaunchAnimation(1f);
        }

        private void OnValidate() { }
    }
}
