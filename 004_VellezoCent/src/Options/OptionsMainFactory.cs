using UnityEngine;

namespace Vellezo.Cent.Options
{
    /// <summary>
    /// Creates all the components for use of the options modular system.<br/>
    /// Given a options panel from PrefabSelector, it assembles all the parts necessary and makes them presentable.<br/>
    /// It is important that this object be found through SceneMediator so that it 
    /// knows the game data used by the project which may be provided async.
    /// Relevant excerpt:
    /// SceneMediator.AddOrOverrideGlobal(sceneMediatorGlobals.Where(go => go.name == "OptionsMainFactory").First());
    /// </summary>
    public class OptionsMainFactory : ScriptableObject
    {
        [SerializeField]
        private OptionsAudioFactory audioFactory;
        [SerializeField]
        private OptionsVideoFactory videoFactory;
        [SerializeField]
        private OptionsGameplayFactory gameplayFactory;


        /// <summary>
        /// Sets up all the necessary components for use of the options menu.<br/>
        /// Gives the panel to the controller together with the sub-factories.
        /// </summary>
        /// <param name="view">The options panel that will be controlled.</param>
        /// <returns>The main controller of the options menu.</returns>
        public OptionsMainController MakeController(IOptionsMainView view)
        {
            // A new factory set and controller are created for each view.
            return new OptionsMainController(view, new OptionsSubControllerFactorySet(audioFactory, videoFactory, gameplayFactory));
        }

        private void OnValidate()
        {
        }
    }
}
