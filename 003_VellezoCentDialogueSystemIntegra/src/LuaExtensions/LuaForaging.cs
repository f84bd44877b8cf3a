/*
 * Exposes a Lua function that dialogue scripts call with a foraging mission id. The id is looked
 * up in the foraging database, and the mission found is handed to the factory to build a
 * controller.
 */
using Vellezo.Cent.CharacterSuperstructure.Foraging;
using Vellezo.Cent.CharacterSuperstructure.Foraging.Database;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    public class LuaForaging : MonoBehaviour
    {
        [SerializeField]
        private ForagingFactory factory;

        [SerializeField]
        private ForagingDatabase foragingDB;

        private void OnEnable()
        {
            Lua.RegisterFunction("LaunchForaging", this, SymbolExtensions.GetMethodInfo(() => LaunchForaging(string.Empty)));
        }

        private void OnDisable()
        {
            Lua.UnregisterFunction("LaunchForaging");
        }

        /// <summary>
        /// Nothing is returned to the calling Lua script, so scripts get no result from the launch.
        /// </summary>
        private void LaunchForaging(string foragingMissionId)
        {
            IForagingMission foragingMission = foragingDB.GetForagingMission(foragingMissionId);
            factory.MakeController(foragingMission);
        }

        private void OnValidate()
        {
        }
    }
}
