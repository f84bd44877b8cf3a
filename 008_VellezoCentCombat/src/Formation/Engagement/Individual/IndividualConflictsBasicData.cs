using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Engagement.Special;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Both formations of a clash, who attacks, and how many advantages succeeded.
    /// </summary>
    public class IndividualConflictsBasicData
    {
        private readonly PlayerFightingUnit playerFormation;
        private readonly EnemyFightingUnit enemyFormation;
        private readonly SpecialOrderPivot pivotOrderPlayer;

        public IndividualConflictsBasicData(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation,
            SpecialOrderPivot pivotOrderPlayer)
        {
            this.playerFormation = playerFormation;
            this.enemyFormation = enemyFormation;
            this.pivotOrderPlayer = pivotOrderPlayer;
        }

        public PlayerFightingUnit PlayerFormation => playerFormation;
        public EnemyFightingUnit EnemyFormation => enemyFormation;
        public SpecialOrderPivot PivotOrderPlayer => pivotOrderPlayer;
        public bool IsPlayerAttacking { get; set; }
        public int SuccessfulAdvantages { get; set; }

        public Battalion Attacker => IsPlayerAttacking ? playerFormation.Battalion : enemyFormation.Battalion;
        public Battalion Defender => IsPlayerAttacking ? enemyFormation.Battalion : playerFormation.Battalion;
    }
}
