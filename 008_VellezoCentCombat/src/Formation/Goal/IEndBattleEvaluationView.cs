/*
 * End-of-battle evaluation screen. It shows the goal status and the consequence, given as a result
 * plus integer alterations to Caesar opinion and valor, and it raises CloseRequested.
 */
using System;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Goal
{
    public interface IEndBattleEvaluationView
    {
        event EventHandler CloseRequested;
        [UsedImplicitly] void DisplayStatus(BattleGoalStatus status);
        [UsedImplicitly] void DisplayConsequence(BattleGoalResult result, int alterationCaesarOpinion, int alterationValor);

        //Called when the battle ends
        [UsedImplicitly] void Close();
    }
}
