using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Animation
{
	/// <summary>
	/// Applies the combat speed as the animator's playback multiplier, e.g. 2 plays animations
	/// twice as fast.
	/// </summary>
	public class CombatAnimatorSpeedRegulator : MonoBehaviour, ISpeedConfigurable
    {
        [SerializeField]
        private Animator animator = null;

        /// <summary>
        /// Set the animator speed to the current combat speed.
        /// </summary>
        public void SetSpeed(float speed)
        {
            animator.speed = speed;
        }

        private void OnValidate()
        {
        }
    }
}
