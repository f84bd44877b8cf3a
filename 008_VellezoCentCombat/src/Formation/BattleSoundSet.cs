/*
 * Asset holding the audio events for formation battle moments, grouped under engagement, opening
 * hail and formation kill. Every event is read-only except Threat and Kill, whose setters write
 * straight to the serialized fields. Because this is a shared ScriptableObject, such writes change
 * the one instance seen by every holder.
 */
using Vellezo.Cent.Audio;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    public class BattleSoundSet : ScriptableObject
    {
        [Header("Engagement")]
        [SerializeField] private AudioEvent advantagePressed;
        [SerializeField] private AudioEvent momentumSuperiority;
        
        [Header("Opening Hail")]
        [SerializeField] private AudioEvent hailHit;
        [SerializeField] private AudioEvent hailHitReduced;
        [SerializeField] private AudioEvent hailMiss;
        
        [Header("Formation Kill")]
        [SerializeField] private AudioEvent threat;
        [SerializeField] private AudioEvent kill;

        public AudioEvent AdvantagePressed => advantagePressed;
        public AudioEvent MomentumSuperiority => momentumSuperiority;
        public AudioEvent HailHit => hailHit;
        public AudioEvent HailHitReduced => hailHitReduced;
        public AudioEvent HailMiss => hailMiss;
        
        public AudioEvent Threat
        {
            get => threat;
            set => threat = value;
        }

        public AudioEvent Kill
        {
            get => kill;
            set => kill = value;
        }

        private void OnValidate()
        {
        }
    }
}
