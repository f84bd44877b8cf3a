/*
 * Audio options tab with two sliders that report user changes as SFX and music volume events. The
 * Display methods move the sliders through SetValueWithoutNotify, so showing stored values doesn't
 * echo back as a change event.
 */
using System;
using Vellezo.Cent.Options;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Options
{
    public class OptionsAudioView : MonoBehaviour, IOptionsAudioView
    {
        [SerializeField]
        private Slider sldSfx;
        [SerializeField]
        private Slider sldMusic;

        public event EventHandler<float> SfxChanged;
        public event EventHandler<float> MusicChanged;

        public void DisplayVolumeSfx(float volume)
        {
            // SetValueWithoutNotify still clamps the value to the slider's min and max.
            sldSfx.SetValueWithoutNotify(volume);
        }

        public void DisplayVolumeMusic(float volume)
        {
            sldMusic.SetValueWithoutNotify(volume);
        }

        private void Awake()
        {
            sldSfx.onValueChanged.AddListener(SliderChangedSfx);
            sldMusic.onValueChanged.AddListener(SliderChangedMusic);
        }

        private void SliderChangedSfx(float value)
        {
            SfxChanged?.Invoke(this, value);
        }

        private void SliderChangedMusic(float value)
        {
            MusicChanged?.Invoke(this, value);
        }
    }
}
