/*
 * Lets Dialogue System Lua scripts call LaunchBuilding while this component is enabled; the call
 * looks up a building work by id in the assigned database and passes it to the factory to make a
 * controller.
 */
using Vellezo.Cent.CharacterSuperstructure.Building;
using Vellezo.Cent.CharacterSuperstructure.Building.Database;
using PixelCrushers.DialogueSystem;
using UnityEngine;

#nullable enable

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    public class LuaBuilding : MonoBehaviour
    {
        [SerializeField]
        private BuildingFactory buildingFactory = null!;

        [SerializeField]
        private BuildingDatabase buildingDB = null!;

        private void OnEnable()
        {
            // The lambda is never run; it only supplies the MethodInfo, so string.Empty is just a
            // placeholder argument.
            Lua.RegisterFunction(nameof(LaunchBuilding), this, SymbolExtensions.GetMethodInfo(() => LaunchBuilding(string.Empty)));
        }

        private void OnDisable()
        {
            // Removes the registration from OnEnable so Lua stops calling into a disabled
            // component.
            Lua.UnregisterFunction(nameof(LaunchBuilding));
        }

        private void LaunchBuilding(string buildingWorkId)
        {
            var work = buildingDB.GetBuildingWork(buildingWorkId);
            buildingFactory.MakeController(work);
        }

        private void OnValidate()
        {
        }
    }
}
