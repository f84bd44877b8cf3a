/*
 * Builds UnitMember entries, choosing for each character how its first-line check is made and
 * whether impetus changes reach it. Player lists hold the leader, then whichever century officers
 * exist, then every notable individual; enemy lists start with the leader alone, and single
 * enemies are built separately. Leaders get MoraleDistributorLeader, so their impetus is left
 * alone, while the other members built here get a MoraleDistributor on their own Morale.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using Vellezo.Cent.Characters;
    using Vellezo.Cent.CharacterSuperstructure.Entities;

    public class UnitMemberFactory
    {
        private IFightingLinesConfiguration fightingLinesSettings;

        public UnitMemberFactory(IFightingLinesConfiguration fightingLinesSettings)
        {
            this.fightingLinesSettings = fightingLinesSettings;
        }

        public UnitMemberList MakeUnitMemberListPlayer(PlayerFightingUnit playerFormation)
        {
            var list = new UnitMemberList();

            var character = playerFormation.PlayerLeader.Character;
            // The leader's first-line check comes from the leader object rather than from a
            // character id within the formation.
            var firstLineArbiter = new FirstLineArbiterLeader(playerFormation.PlayerLeader);
            var fatigueDistributor = new FatigueDistributor(
                                         this.fightingLinesSettings,
                                         firstLineArbiter,
                                         character.NonAbilityStats.Fatigue);
            list.Add(new UnitMember(character, fatigueDistributor, new MoraleDistributorLeader()));

            var cps = playerFormation.CenturyPeople;

            // Absent officers are skipped rather than added as empty members.
            if (cps.Optio != null)
            {
                // The optio gets FirstLineArbiterNever instead of a check tied to the formation.
                var fl = new FirstLineArbiterNever();
                list.Add(this.MakeLegionaryUnitMember(cps.Optio.Legionary.ContainedCharacter, fl, this.fightingLinesSettings));
            }

            if (cps.Signifer != null)
            {
                // The signifer reuses the arbiter already held by the formation's signifer object.
                var fl = playerFormation.FormationSignifer.FirstLineArbiter;
                list.Add(this.MakeLegionaryUnitMember(cps.Signifer.Legionary.ContainedCharacter, fl, this.fightingLinesSettings));
            }

            if (cps.Tesserarius != null)
            {
                // The tesserarius and notable individuals go through the overload that builds a
                // FirstLineArbiterLegionary from the character id and the formation.
                list.Add(this.MakeLegionaryUnitMember(cps.Tesserarius.Legionary.ContainedCharacter, playerFormation, this.fightingLinesSettings));
            }

            foreach (Legionary legionary in cps.NotableIndividuals)
            {
                list.Add(this.MakeLegionaryUnitMember(legionary.ContainedCharacter, playerFormation, this.fightingLinesSettings));
            }

            return list;
        }

        public UnitMemberList MakeUnitMemberListEnemy(IFormationLeader formationLeader)
        {
            var list = new UnitMemberList();

            var character = formationLeader.Character;
            var firstLineArbiter = new FirstLineArbiterLeader(formationLeader);
            var fatigueDistributor = new FatigueDistributor(
                                         this.fightingLinesSettings,
                                         firstLineArbiter,
                                         character.NonAbilityStats.Fatigue);
            // Enemy members besides the leader are not created here; MakeEnemyUnitMember builds
            // them one at a time.
            list.Add(
                new UnitMember(
                    formationLeader.Character, fatigueDistributor, new MoraleDistributorLeader()));

            return list;
        }

        public UnitMember MakeEnemyUnitMember(Character enemy, EnemyFightingUnit enemyFormation)
        {
            // The arbiter is keyed by the enemy's id within its formation, and the morale
            // distributor is a real one, so enemy impetus does change.
            var firstLineArbiter = new FirstLineArbiterEnemy(enemy.Id, enemyFormation);
            var fatigue = new FatigueDistributor(this.fightingLinesSettings, firstLineArbiter, enemy.NonAbilityStats.Fatigue);
            var morale = new MoraleDistributor(enemy.NonAbilityStats.Morale);

            var unitMember = new UnitMember(enemy, fatigue, morale);
            return unitMember;
        }

        private UnitMember MakeLegionaryUnitMember(
            Vellezo.Cent.Characters.Character character,
            PlayerFightingUnit playerFormation,
            IFightingLinesConfiguration fightingLinesSettings)
        {
            // This overload only supplies the legionary arbiter and hands off to the general
            // overload below.
            var firstLineArbiter = new FirstLineArbiterLegionary(character.Id, playerFormation);
            return this.MakeLegionaryUnitMember(character, firstLineArbiter, fightingLinesSettings);
        }

        private UnitMember MakeLegionaryUnitMember(
            Vellezo.Cent.Characters.Character character,
            IFirstLineArbiter firstLineArbiter,
            IFightingLinesConfiguration fightingLinesSettings)
        {
            var fatigue = new FatigueDistributor(fightingLinesSettings, firstLineArbiter, character.NonAbilityStats.Fatigue);
            var morale = new MoraleDistributor(character.NonAbilityStats.Morale);

            var unitMember = new UnitMember(character, fatigue, morale);
            return unitMember;
        }
    }
}
