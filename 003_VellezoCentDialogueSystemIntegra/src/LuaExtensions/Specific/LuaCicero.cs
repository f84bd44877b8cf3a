using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;

using PixelCrushers.DialogueSystem;

using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Specific
{
    public class LuaCicero : MonoBehaviour
    {
        [SerializeField] private EntityAccessor entityAccessor;
        [SerializeField] private GlobalVarsWrapper globalVarsWrapper;

        private void OnEnable()
        {
            Lua.RegisterFunction("CiceroSiegeScore", this,
                                 SymbolExtensions.GetMethodInfo(() => AlterCiceroSiegeScore(0)));
            Lua.RegisterFunction("GetCiceroSiegeScore", this,
                                 SymbolExtensions.GetMethodInfo(() => GetCiceroSiegeScore()));
            Lua.RegisterFunction("WriteCiceroFallen", this,
                                 SymbolExtensions.GetMethodInfo(() => WriteFallenTotal()));
            Lua.RegisterFunction("CiceroBuildingBonus", this,
                                 SymbolExtensions.GetMethodInfo(() => BuildingBonus(0d, 0d)));
        }

        private void OnDisable()
        {
            Lua.UnregisterFunction("CiceroSiegeScore");
            Lua.UnregisterFunction("GetCiceroSiegeScore");
            Lua.UnregisterFunction("WriteCiceroFallen");
            Lua.UnregisterFunction("CiceroBuildingBonus");
        }

        private void AlterCiceroSiegeScore(double alteration)
        {
            globalVarsWrapper.CiceroSiegeScore += LuaUtils.IntegerValue(alteration);
        }

        private double GetCiceroSiegeScore()
        {
            return globalVarsWrapper.CiceroSiegeScore;
        }

        private void WriteFallenTotal()
        {
            globalVarsWrapper.CiceroSiegeFallen = entityAccessor.GetCenturyAccessor().GetSize().ToBeGrievedKo;
        }

        private double BuildingBonus(double buildingQuality, double divisor)
        {
            if (!(buildingQuality > 0))
                return 0;
            return 1 + MathHelper.AccurateFloor((float)(MathHelper.UnitIntervalToPercentage(buildingQuality) / divisor));
        }

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (entityAccessor == null)
                Debug.LogWarning("entityAccessor collaborator not setup");
            if (globalVarsWrapper == null)
                Debug.LogWarning("configVars collaborator not setup");
#endif
        }
    }
}
