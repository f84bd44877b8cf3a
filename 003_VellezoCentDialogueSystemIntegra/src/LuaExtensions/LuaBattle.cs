/*
 * Lets dialogue Lua queue changes for the next battle and then start it. The Lua setters write
 * into one InitialAlterationInterim held by this component. LaunchBattle builds an
 * InitialAlteration from that interim, resets it, and passes it to the battle factory together
 * with an initializer made from the battle's configuration. Setters therefore have to run before
 * LaunchBattle for their values to apply, and after each launch the queue starts over.
 */
using Vellezo.Cent.Combat.Database;
using Vellezo.Cent.Combat.Formation;
using Vellezo.Cent.Combat.Formation.Handicaps;
using Vellezo.Cent.Combat.Formation.Initialization;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;
using Vellezo.Cent.GlobalVars;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    class LuaBattle : MonoBehaviour
    {
        [SerializeField] private BattleFactory battleFactory;
        [SerializeField] private CombatDatabase combatDB;
        [SerializeField] private GlobalVarsWrapper globalVarsWrapper;

        /// <summary>
        /// Holds the alterations pending for the next launch. It is created in Awake, which Unity
        /// runs before OnEnable, so it exists before any Lua function that writes to it is
        /// registered.
        /// </summary>
        private InitialAlterationInterim nextBattleAlterations;

        private void Awake()
        {
            nextBattleAlterations = new InitialAlterationInterim();
        }

        void OnEnable()
        {
            Lua.RegisterFunction("LaunchBattle", this, SymbolExtensions.GetMethodInfo(() => LaunchBattle(string.Empty)));
            Lua.RegisterFunction("LessCohesionPlayer", this, SymbolExtensions.GetMethodInfo(() => LessCohesionPlayer(0)));
            Lua.RegisterFunction("LessCohesionEnemy", this, SymbolExtensions.GetMethodInfo(() => LessCohesionEnemy(0)));
            // The Lua name differs from the C# method name, so scripts must call
            // GetPreviousLossPlayer.
            Lua.RegisterFunction("GetPreviousLossPlayer", this, SymbolExtensions.GetMethodInfo(() => GetCohesionLossFromPrevBattlePlayer(0)));
            Lua.RegisterFunction("ChangeMoraleEnemy", this, SymbolExtensions.GetMethodInfo(() => ChangeMoraleEnemy(0)));
            Lua.RegisterFunction("MoreFatigueEnemy", this, SymbolExtensions.GetMethodInfo(() => MoreFatigueEnemy(0, 0, 0, 0)));
        }

        void OnDisable()
        {
            Lua.UnregisterFunction("LaunchBattle");
            Lua.UnregisterFunction("LessCohesionPlayer");
            Lua.UnregisterFunction("LessCohesionEnemy");
            Lua.UnregisterFunction("GetPreviousLossPlayer");
            Lua.UnregisterFunction("ChangeMoraleEnemy");
            Lua.UnregisterFunction("MoreFatigueEnemy");
        }

        private void LaunchBattle(string battleId)
        {
            IBattleConfiguration battleConfiguration = combatDB.GetBattle(battleId);
            // Built from the interim before Reset, so it is made while the queued values are still
            // present; the next battle's alterations start from the reset state.
            InitialAlteration initialAlteration = new InitialAlteration(nextBattleAlterations);
            nextBattleAlterations.Reset();

            // The initializer factory makes an initializer and must then complete it before
            // MakeBattle receives it.
            BattleInitializerFactory battleInitializerFactory = battleFactory.MakeInitializerFactoryForLaunch(battleConfiguration);
            BattleInitializer battleInitializer = battleInitializerFactory.MakeInitializer();
            battleInitializerFactory.CompleteInitializer(battleInitializer);

            battleFactory.MakeBattle(battleInitializer, initialAlteration);
        }

        private void LessCohesionPlayer(double reduction)
        {
            // This is an assignment, not an addition, so a second call before launch replaces the
            // first value.
            nextBattleAlterations.CohesionReductionPlayer = LuaUtils.IntegerValue(reduction);
        }

        private void LessCohesionEnemy(double reduction)
        {
            nextBattleAlterations.CohesionReductionEnemy = LuaUtils.IntegerValue(reduction);
        }

        private double GetCohesionLossFromPrevBattlePlayer(double recoveredAmount)
        {
            // Subtracts the recovered amount from the last battle's recorded loss and clamps the
            // result at zero. For example, a loss of 30 with 12 recovered gives 18, while 40
            // recovered gives -10, which is clamped to 0.
            int cohesionLostInmediateSource = globalVarsWrapper.BattleLastCohesionPlayerLoss - LuaUtils.IntegerValue(recoveredAmount);
            return Mathf.Max(0, cohesionLostInmediateSource);
        }

        private void ChangeMoraleEnemy(double alteration)
        {
            nextBattleAlterations.MoraleAlterationEnemy = LuaUtils.IntegerValue(alteration);
        }

        /// <summary>
        /// Sets all four enemy fatigue fields at once, so every call overwrites all four, including
        /// with zero.
        /// </summary>
        private void MoreFatigueEnemy(double incrementCommon, double incrementFormation, double incrementFirstLine, double longTermMultiplier)
        {
            nextBattleAlterations.FatigueIncrementEnemyCommon = LuaUtils.IntegerValue(incrementCommon);
            nextBattleAlterations.FatigueIncrementEnemyFormation = LuaUtils.IntegerValue(incrementFormation);
            nextBattleAlterations.FatigueIncrementEnemyFirstLine = LuaUtils.IntegerValue(incrementFirstLine);
            nextBattleAlterations.LongTermFatigueMultEnemy = LuaUtils.IntegerValue(longTermMultiplier);
        }

        private void OnValidate()
        {
            
        }
    }
}
