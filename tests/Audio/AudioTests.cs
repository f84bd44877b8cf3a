/*
 * Plays sounds through the sfx and music wrappers over a scene AudioSource and checks what reaches
 * that source. The sfx wrapper keeps its volume in PlayerPrefs under the key it is given. The
 * music wrapper swaps clips through a MusicTransitioner as EngineHost.Frame advances time.
 */
using UnityEngine;
using Vellezo.Cent.Audio;
using Xunit;

namespace Cent.Tests.Audio
{
    public class AudioTests
    {
        /// <summary>
        /// Each AudioEvent carries a clip named by the caller, so the tests tell clips apart by
        /// source.clip.name.
        /// </summary>
        private static AudioEvent Sound(string name) =>
            EngineHost.Asset<AudioEvent>(e => EngineHost.Set(e, "clip", new AudioClip { name = name }));

        [Fact]
        public void SoundEffectPlaysAtTheVolumeStoredUnderItsKey()
        {
            EngineHost.Reset();
            var service = EngineHost.Asset<AudioService>();
            AudioSource source = null;
            EngineHost.LoadObjects(() => source = new GameObject("Sfx").AddComponent<AudioSource>());
            // Only the sfx player is set up; the music slot gets null.
            service.InitPlayers(null, new AudioWrapperSfx(source, "volumeSfx"));

            service.SfxPlayer.SetVolume(0.4f);
            service.SfxPlayer.Play(Sound("coins"));

            Assert.Equal(0.4f, PlayerPrefs.GetFloat("volumeSfx"));
            Assert.Equal(0.4f, service.SfxPlayer.GetVolume());
            Assert.True(source.isPlaying);
            Assert.Equal("coins", source.clip.name);
            Assert.Equal(0.4f, source.volume);
        }

        [Fact]
        public void MusicChangesThroughAFadeOutAndInAtItsVolume()
        {
            EngineHost.Reset();
            AudioSource source = null;
            MusicTransitioner transitioner = null;
            EngineHost.LoadObjects(() =>
            {
                source = new GameObject("Music").AddComponent<AudioSource>();
                transitioner = EngineHost.Set(source.gameObject.AddComponent<MusicTransitioner>(), "fadeDuration", 1f);
            });
            var music = new AudioWrapperMusic(source, "volumeMusic", transitioner);
            music.SetVolume(0.8f);

            music.Play(Sound("march"));
            EngineHost.Frame(70);
            Assert.Equal(("march", 0.8f), (source.clip.name, source.volume));

            music.Play(Sound("battle"));
            EngineHost.Frame(30);
            Assert.Equal("march", source.clip.name);
            // Midway through the change, the old clip still plays at a volume below the 0.8 that
            // was set, so the fade-out has begun and the new clip is not yet in.
            Assert.InRange(source.volume, 0.2f, 0.6f);
            EngineHost.Frame(100);
            Assert.Equal(("battle", 0.8f), (source.clip.name, source.volume));
            Assert.Equal(0.8f, music.GetVolume());

            music.Stop();
            Assert.False(source.isPlaying);
        }
    }
}
