/*
 * Bundles the three sub-panel factories so the main controller receives them as one object. The
 * references are set once in the constructor and exposed read-only.
 */
namespace Vellezo.Cent.Options
{
    public class OptionsSubControllerFactorySet
    {
        /// <summary>
        /// Readonly, so the same factory instances serve every tab selection for the life of this
        /// set.
        /// </summary>
        private readonly OptionsAudioFactory audioFactory;
        private readonly OptionsVideoFactory videoFactory;
        private readonly OptionsGameplayFactory gameplayFactory;

        public OptionsSubControllerFactorySet(OptionsAudioFactory audioFactory, OptionsVideoFactory videoFactory, OptionsGameplayFactory gameplayFactory)
        {
            this.audioFactory = audioFactory;
            this.videoFactory = videoFactory;
            this.gameplayFactory = gameplayFactory;
        }

        public OptionsAudioFactory AudioFactory => audioFactory;
        public OptionsVideoFactory VideoFactory => videoFactory;
        public OptionsGameplayFactory GameplayFactory => gameplayFactory;
    }
}
