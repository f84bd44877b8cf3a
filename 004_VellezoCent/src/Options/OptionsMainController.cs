/*
 * Routes tab selections in the options panel to sub-panels. Each selection event asks the main
 * view to open the matching sub-view and hands that view to the corresponding factory, which
 * builds a fresh controller for it.
 */
using System;

namespace Vellezo.Cent.Options
{
    /// <summary>
    /// <inheritdoc cref="OptionsAudioController"/>
    /// <para>The balance for all choices in the options pannel.</para>
    /// </summary>
    public class OptionsMainController
    {
        private IOptionsMainView view;
        private OptionsSubControllerFactorySet subFactories;


        public OptionsMainController(IOptionsMainView view, OptionsSubControllerFactorySet subFactories)
        {
            this.view = view;
            this.subFactories = subFactories;

            // Handlers are attached before OnInitialOpening so any tab event raised during the
            // initial opening is already handled.
            this.view.TabSelector.AudioSelected += TabSelector_AudioSelected;
            this.view.TabSelector.VideoSelected += TabSelector_VideoSelected;
            this.view.TabSelector.CombatSelected += TabSelector_CombatSelected;

            this.view.TabSelector.OnInitialOpening();
        }

        private void TabSelector_AudioSelected(object sender, System.EventArgs e)
        {
            // The returned controller is not stored; it stays reachable only through the event
            // handlers it attaches to the opened view.
            this.subFactories.AudioFactory.MakeOptionsAudio(view.OpenAudio());
        }

        private void TabSelector_VideoSelected(object sender, System.EventArgs e)
        {
            this.subFactories.VideoFactory.MakeOptionsVideo(view.OpenVideo());
        }
        /// <summary>
        /// The combat tab opens the gameplay view, so its factory also covers the operation,
        /// trading and dialogue settings.
        /// </summary>
        private void TabSelector_CombatSelected(object sender, System.EventArgs e)
        {
            this.subFactories.GameplayFactory.MakeOptionsGameplay(view.OpenGameplayCombat());
        }
    }
}
