/*
 * Answers, behind the IFirstLineArbiter interface, whether a combatant stands on the first line.
 * Two variants are fixed: always yes and always no. The others query live state on every call, so
 * their answer follows rotations and flag changes. The enemy and player units are asked by
 * character id, the formation leader through its IsFirstLine flag, and the signifer through the
 * formation's front-danger state.
 */
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.NpcSpawning;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.Combat.Formation
{
    class FirstLineArbiter : IFirstLineArbiter
    {
        public bool IsFirstLine()
        {
            return true;
        }
    }

    public class FirstLineArbiterEnemy : IFirstLineArbiter
    {
        /// <summary>
        /// The id and unit are captured once, and each IsFirstLine call asks the unit's deployment
        /// again.
        /// </summary>
        long idCharacter;
        EnemyFightingUnit enemyFormation;
        public FirstLineArbiterEnemy(long idCharacter, EnemyFightingUnit enemyFormation)
        {
            this.idCharacter = idCharacter;
            this.enemyFormation = enemyFormation;
        }

        public bool IsFirstLine()
        {
            return this.enemyFormation.IsInFirstLine(this.idCharacter);
        }
    }

    class FirstLineArbiterLeader : IFirstLineArbiter
    {
        IFormationLeader formationLeader;
        public FirstLineArbiterLeader(IFormationLeader formationLeader)
        {
            this.formationLeader = formationLeader;
        }

        public bool IsFirstLine()
        {
            return this.formationLeader.IsFirstLine;
        }
    }

    class FirstLineArbiterLegionary : IFirstLineArbiter
    {
        long idCharacter;
        PlayerFightingUnit playerFormation;
        public FirstLineArbiterLegionary(long idCharacter, PlayerFightingUnit playerFormation)
        {
            this.idCharacter = idCharacter;
            this.playerFormation = playerFormation;
        }

        public bool IsFirstLine()
        {
            return this.playerFormation.IsInFirstLine(this.idCharacter);
        }
    }

    class FirstLineArbiterNever : IFirstLineArbiter
    {
        public bool IsFirstLine()
        {
            return false;
        }
    }

    class FirstLineArbiterSignifer : IFirstLineArbiter
    {
        readonly Battalions.Stats.Cohesiveness formationCohesiveness;

        public FirstLineArbiterSignifer(Battalions.Stats.Cohesiveness formationCohesiveness)
        {
            this.formationCohesiveness = formationCohesiveness;
        }

        /// <summary>
        /// The signifer counts as first line exactly while the formation's cohesiveness reports
        /// front danger.
        /// </summary>
        public bool IsFirstLine()
        {
            return formationCohesiveness.IsFrontDanger;
        }
    }
}
