/*
 * Plays the two halves of a roll message in order: the performer's roll, a pause, then the
 * difficulty roll and another pause. The depictor is told when each roll starts and stops.
 */
using System.Collections;

using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Messages
{
    public class CombatRollAnimation : MonoBehaviour
    {
        [SerializeField] private RollAnimatedValuesFiller valuesFiller;

        public IEnumerator AnimateRoll(QuickRollMessage rollMessage, RollMessageAnimationData animationData)
        {
            animationData.Depictor.DepictPerformerRoll();
            yield return StartCoroutine(valuesFiller.ActiveRoll(rollMessage, animationData.ActiveRoll, animationData.RollDuration));
            animationData.Depictor.StopPerformerRoll();

            // WaitForSeconds uses scaled time, so this pause stretches while the game's time scale
            // is 0.
            yield return new WaitForSeconds(animationData.PauseAfterRoll);

            animationData.Depictor.DepictDifficultyRoll();
            yield return StartCoroutine(valuesFiller.DifficultyRoll(rollMessage, animationData.AntagonistRoll, animationData.RollDuration));
            animationData.Depictor.StopDifficultyRoll();

            yield return new WaitForSeconds(animationData.PauseAfterRoll);
        }

        private void OnValidate()
        {
        }
    }
}
