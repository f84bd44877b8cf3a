/*
 * Destroys the assigned game object each time the animator exits the state this behaviour is
 * attached to.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Animation
{
    public class AnimationEndDestroyer : StateMachineBehaviour
    {
        public GameObject ToDestroy { get; set; }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            Destroy(ToDestroy);
        }
    }
}
