/*
 * Runs a callback once when the animator leaves the state this behaviour sits on, then clears it
 * so later exits do nothing until a new one is set.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.Animation
{
    public class AnimationEndCall : StateMachineBehaviour
    {
        public Action Callback { get; set; }
        
        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (Callback != null)
            {
                Callback();
                Callback = null;
            }
        }
    }
}
