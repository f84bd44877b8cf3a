/*
 * Builds an audio options controller by wrapping the asset's serialized audio service in a new
 * model and pairing it with the view passed in.
 */
using Vellezo.Cent.Audio;
using UnityEngine;

namespace Vellezo.Cent.Options
{
    public class OptionsAudioFactory : ScriptableObject
    {
        [SerializeField]
        private AudioService audioService;

        public OptionsAudioController MakeOptionsAudio(IOptionsAudioView view)
        {
            var optionsAudioModel = new OptionsAudioModel(audioService);

            return new OptionsAudioController(view, optionsAudioModel);
        }

        private void OnValidate()
        {
        }
    }
}
