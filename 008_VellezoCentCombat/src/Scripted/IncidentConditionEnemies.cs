/*
 * Allows an incident when enemies remain or quantity is ignored, and the knocked-out count is
 * still below enemyKoLimit, with 0 disabling that cap. With a limit of 3, two knocked-out enemies
 * pass and three do not.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.Combat.Scripted
{
    public class IncidentConditionEnemies : IncidentConditionAbstract
    {        
        [SerializeField]
        [Tooltip("If true, spawns a new enemy even if there is no sufficient quantity left")]
        private bool ignoreEnemyQuantity;
        [SerializeField]
        [Tooltip("Do not spawn a new enemy if the Ko enemies have reached or surpassed this limit. 0 (zero) means no limits")]
        private int enemyKoLimit;

        public override bool IsAllowed(IScriptedCombat combat)
        {
            return (ignoreEnemyQuantity || combat.HasMoreEnemies) && (this.enemyKoLimit == 0 || combat.KoEnemies < this.enemyKoLimit);
        }
    }
}
