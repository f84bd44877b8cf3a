/*
 * Holds the outcome of one kills roll: the roll, which side threw, the kill count and the
 * formation damage those kills cause. All values are set at construction and never change. The
 * flow carries this object from kills preparing through execution to application.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public class ResultKills {
        private readonly RollResult roll;
        private readonly bool isPlayerThrowing;
        private readonly int kills;
        private readonly int formationDamageByKills;

        public ResultKills(RollResult roll, bool isPlayerThrowing, int kills, int formationDamageByKills) {
            this.roll = roll;
            this.isPlayerThrowing = isPlayerThrowing;
            this.kills = kills;
            this.formationDamageByKills = formationDamageByKills;
        }

        public RollResult Roll => roll;

        public bool IsPlayerThrowing => isPlayerThrowing;

        public int Kills => kills;

        public int FormationDamageByKills => formationDamageByKills;
    }
}
