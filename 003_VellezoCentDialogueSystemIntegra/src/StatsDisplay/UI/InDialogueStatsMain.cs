using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.StatsDisplay.UI
{
    /// <summary>
    /// The UI during dialogue to display current stats on characters
    /// </summary>
    public class InDialogueStatsMain : MonoBehaviour
    {
        [SerializeField]
        private InDialogueStatsView view;
        [SerializeField]
        private InDialogueStatsFactory factory;
        [Space]
        [SerializeField]
        private EntityAccessor entityAccessor;

        private InDialogueStatsController controller;


        #region mono
        void OnEnable()
        {
            if (entityAccessor.IsInitialized
                && entityAccessor.GetPlayerAccessor().HasPlayer
                && entityAccessor.GetCenturyAccessor().HasCentury)
            {
                // A controller is built only when the accessor is initialized and both a player
                // and a century exist; otherwise the view stays unbound for this enable.
                controller = factory.MakeController(view);
            }
        }

        void OnDisable()
        {
            // The controller may be null when the OnEnable preconditions failed, so disposal is
            // skipped then.
            if (controller != null)
            {
                controller.Dispose();
                // Cleared so a later enable builds a fresh controller and a second disable cannot
                // dispose twice.
                controller = null;
            }
        }
        #endregion



        void OnValidate()
        {
            // this only has anything to do if we need to subscribe from the editor for testing
        }
    }
}
