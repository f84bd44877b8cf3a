/*
 * A Unity asset describing how one action is presented: a sprite sequence plus an audio event
 * played after a delay in seconds. All three values are set in the inspector and exposed
 * read-only, so code cannot change them at runtime.
 */
using UnityEngine;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Audio;


namespace Vellezo.Cent.Combat.Actions.Depiction
{
    public class ActionDepiction : ScriptableObject
    {
        [SerializeField]
        private SpriteSequence sprites;

        public SpriteSequence Sprites => sprites;

        [SerializeField]
        [Tooltip("Audio event played in correspondence to this action")]
        private AudioEvent audioEvent;

        [SerializeField]
        [Tooltip("The audio event will be played with this delay expressed in seconds. Used to synchronize the audio with the animation")]
        private float delay;

        public AudioEvent AudioEvent => audioEvent;

        public float Delay => delay;

        private void OnValidate()
        {
            
        }
    }
}
