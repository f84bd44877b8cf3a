/*
 * Runs the enemy side of a formation fight under AI control. The constructor wires up the
 * officers, a decision AI and a stat-change distribution seeded with the leader, and registers
 * that distribution on the battalion. InitEnemyDeployment must then place the per-opponent lines
 * and reserves, subscribe to each member's Ko event and register each member with the
 * distribution. Decisions go to BattleDecisionAI, while MakeNpcForCombat and the Ko handler keep
 * currentlyEngaged, the per-opponent map of who fights whom, in step with the deployment. Dispose
 * detaches the Ko handlers from the deployed enemies and disposes the distribution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Formation.AI;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.NpcSpawning;
using Vellezo.Cent.Combat.Formation.Throws;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.Combat.Formation
{
    public sealed class EnemyFightingUnit : IHailThrower, IDisposable
    {
        /// <summary>
        /// Both flags start false in the constructor and change only through the public setters;
        /// nothing in this class reads them.
        /// </summary>
        bool canRotate;
        bool canThrow;
        readonly Battalion battalion;
        readonly FormationLeaderNpc leader;
        readonly IFormationRearOfficer rearOfficer;
        readonly IStandardBearer standardBearer;
        readonly EnemyLinesDeployment individualDeployment;
        readonly BattleCharacterMaker characterMaker;
        readonly BattleDecisionAI aiBattle;
        /// <summary>
        /// Maps an opponent id to the enemy currently paired with it. MakeNpcForCombat fills it
        /// lazily, each non-bis lull clears it, and Character_Ko re-points an entry when the paired
        /// enemy is knocked out.
        /// </summary>
        readonly Dictionary<long, CharacterForCombat> currentlyEngaged;
        readonly UnitMemberFactory unitMemberFactory;
        readonly StatChangeDistribution statDistribution;

        public EnemyFightingUnit(Battalion battalion, BattleCharacterMaker characterMaker, EnemyOfficerSet enemyOfficers,
            UnitMemberFactory unitMemberFactory, IFormationAIInitData formationAISettings)
        {
            this.battalion = battalion;
            this.characterMaker = characterMaker;

                this.leader = enemyOfficers.Leader;
                this.rearOfficer = enemyOfficers.RearOfficer;
                this.standardBearer = enemyOfficers.StandardBearer;
            this.currentlyEngaged = new Dictionary<long, CharacterForCombat>();
            this.aiBattle = new BattleDecisionAI(formationAISettings, battalion);
            this.individualDeployment = new EnemyLinesDeployment();

            this.canRotate = false;
            this.canThrow = false;

            this.unitMemberFactory = unitMemberFactory;
            // The member list starts with the leader only; rank-and-file members are added later
            // through statDistribution.AddMember in InitEnemyDeployment and Character_Ko.
            UnitMemberList members = this.unitMemberFactory.MakeUnitMemberListEnemy(leader);
            this.statDistribution = new StatChangeDistribution(members);
            // The battalion gets the same instance held in statDistribution, which the later
            // AddMember calls extend.
            this.battalion.SetStatDistributor(this.statDistribution);
        }

        public Battalion Battalion
        {
            get { return this.battalion; }
        }

        public IFormationLeader Leader
        {
            get { return this.leader; }
        }

        public IFormationRearOfficer RearOfficer
        {
            get { return this.rearOfficer; }
        }

        public IStandardBearer StandardBearer
        {
            get { return standardBearer; }
        }

        public bool CanRotate
        {
            get { return this.canRotate; }
            set { this.canRotate = value; }
        }

        public bool CanThrow
        {
            get { return this.canThrow; }
            set { this.canThrow = value; }
        }

        /// <summary>
        /// Call this once before any lookup on the deployment. Subscribing every line enemy and
        /// reserve to Ko here is what lets Character_Ko swap in replacements. Enemies are grouped
        /// by opponent id, with one AddEnemiesForOpponent call per line, in the order the lines are
        /// given.
        /// </summary>
        public void InitEnemyDeployment(IReadOnlyCollection<EnemyLinesForOpponent> initialEnemies,
            IReadOnlyCollection<CharacterForCombat> reserves)
        {
            foreach (EnemyLinesForOpponent opponentDistribution in initialEnemies)
            {
                // There is a hardcoded assumption that the first element of EnemyLines will contain all leaders.
                // This will not be enforced as such thru a Type, but the FormationPopulation function
                // which generates the Enemies does perform that assignment. If at some point this changes,
                // a new type must be designed.
                foreach (IReadOnlyCollection<CharacterForCombat> line in opponentDistribution.EnemyLines)
                {
                    List<CharacterForCombat> enemies = new List<CharacterForCombat>();
                    foreach (CharacterForCombat enemy in line)
                    {
                        enemy.Character.Ko += Character_Ko;
                        enemies.Add(enemy);

                        // Registers a unit member bound to this unit for each line enemy, added
                        // alongside the leader already in the list.
                        statDistribution.AddMember(this.unitMemberFactory.MakeEnemyUnitMember(enemy.Character, this));
                    }

                    individualDeployment.AddEnemiesForOpponent(opponentDistribution.OpponentId, enemies);
                }
            }
            // Reserves are not tied to an opponent, but they are subscribed and registered the
            // same way, so Character_Ko and the distribution treat them like line enemies.
            foreach (CharacterForCombat reserve in reserves)
            {
                reserve.Character.Ko += Character_Ko;
                individualDeployment.AddReserve(reserve);

                statDistribution.AddMember(this.unitMemberFactory.MakeEnemyUnitMember(reserve.Character, this));
            }
        }

        public EnemyLinesDeploymentMemento CreateEnemyLinesMemento()
        {
            return this.individualDeployment.CreateMemento();
        }

        /// <summary>
        /// Applies pre-battle fatigue, and skips each increment unless it is positive.
        /// commonIncrement reaches the unit, the leader and every deployed enemy;
        /// incrementFormation reaches only the unit; incrementFirstLine goes through
        /// statDistribution. Call this after InitEnemyDeployment, because the enemies are read from
        /// the deployment.
        /// </summary>
        public void IncrementInitialFatigue(int commonIncrement, int incrementFormation, int incrementFirstLine, int longTermMultiplier)
        {
            if (commonIncrement > 0)
            {
                this.battalion.Unit.Fatigue.ModifyShortTermFatigue(commonIncrement);
                this.leader.Character.NonAbilityStats.Fatigue.ModifyShortTermFatigue(commonIncrement);
                foreach (CharacterForCombat enemy in individualDeployment.GetAllIndividualEnemies())
                {
                    enemy.Character.NonAbilityStats.Fatigue.ModifyShortTermFatigue(commonIncrement);
                }
            }
            if (incrementFormation > 0)
            {
                this.battalion.Unit.Fatigue.ModifyShortTermFatigue(incrementFormation);
            }
            if (incrementFirstLine > 0)
            {
                this.statDistribution.DistributeFatigueIncrement(incrementFirstLine, 0);
            }

            // Only multipliers above 1 change anything, because ApplyLongTermMultiplier ignores
            // the rest; 0 or a negative value enters this block but leaves fatigue untouched.
            if (longTermMultiplier != 1)
            {
                ApplyLongTermMultiplier(this.battalion.Unit.Fatigue, longTermMultiplier);
                ApplyLongTermMultiplier(this.leader.Character.NonAbilityStats.Fatigue, longTermMultiplier);
                foreach (CharacterForCombat enemy in individualDeployment.GetAllIndividualEnemies())
                {
                    ApplyLongTermMultiplier(enemy.Character.NonAbilityStats.Fatigue, longTermMultiplier);
                }
            }
        }

        /// <summary>
        /// Zero returns early. Otherwise the same impetus change, positive or negative, is added to
        /// the unit, the leader and every deployed enemy.
        /// </summary>
        public void AlterInitialMorale(int alteration)
        {
            if (alteration == 0)
            {
                return;
            }
            this.battalion.Unit.Morale.Impetus += alteration;
            this.leader.Character.NonAbilityStats.Morale.Impetus += alteration;
            foreach (CharacterForCombat enemy in individualDeployment.GetAllIndividualEnemies())
            {
                enemy.Character.NonAbilityStats.Morale.Impetus += alteration;
            }
        }

        /// <summary>
        /// The AI receives the current first-line fatigue from the deployment, so its choice
        /// reflects the lines as they stand after any rotation.
        /// </summary>
        public ICommitment SelectCommitment(Battalion opponent, EngagementSupportData supportData)
        {
            int firstLineFatigue = this.individualDeployment.GetFirstLineFatigue();
            return this.aiBattle.SelectCommitment(firstLineFatigue, opponent, supportData);
        }

        public bool SelectLeaderFirstLine(CravenTracker cravenStatus)
        {
            return this.aiBattle.SelectFirstLineLeader(cravenStatus, this.leader.Character.NonAbilityStats.Fatigue);
        }

        /// <summary>
        /// FirstLineArbiterEnemy calls this on every query, so the answer follows each Rotate.
        /// </summary>
        public bool IsInFirstLine(long characterId)
        {
            return this.individualDeployment.IsFirstLine(characterId);
        }

        public void Rotate()
        {
            this.individualDeployment.Rotate();
        }

        public ISpecialOrderActivator SelectSpecialOrder(SpecialOrdersRegister ownRegister, Battalion opponent, EngagementSupportData supportData)
        {
            return this.aiBattle.SelectSpecialOrder(ownRegister, opponent, supportData);
        }

        /// <summary>
        /// A bis lull keeps the opponent pairings in currentlyEngaged. Any other lull clears them,
        /// so MakeNpcForCombat draws fresh enemies from the deployment.
        /// </summary>
        public void EnteredNewLull(bool isBis)
        {
            if (!isBis)
            {
                this.currentlyEngaged.Clear();
            }
            this.aiBattle.EnteredNewLull(isBis);
        }

        public LullSelectableStep? SelectLullStep(IEnumerable<LullSelectableStep> availableSteps)
        {
            return this.aiBattle.SelectLullStep(availableSteps);
        }

        /// <summary>
        /// Returns the cached pairing when there is one, so repeated calls for the same opponent
        /// within a lull get the same enemy. Otherwise the deployment supplies an enemy, which is
        /// then cached.
        /// </summary>
        public CharacterForCombat MakeNpcForCombat(long opponentId)
        {
            if (currentlyEngaged.ContainsKey(opponentId))
            {
                return currentlyEngaged[opponentId];
            }

            CharacterForCombat characterForOpponent = this.individualDeployment.GetForOpponent(opponentId);
            currentlyEngaged[opponentId] = characterForOpponent;
            return characterForOpponent;
        }

        /// <summary>
        /// Scales long-term fatigue by adding the difference rather than setting it: with LongTerm
        /// 5 and multiplier 3, 5*3-5 = 10 is added, giving 15.
        /// </summary>
        private void ApplyLongTermMultiplier(Fatigue fatigue, int multiplier)
        {
            if (multiplier > 1)
            {
                int additionalLongTerm = fatigue.LongTerm * multiplier - fatigue.LongTerm;
                fatigue.ModifyLongTermFatigue(additionalLongTerm);
            }
        }

        /// <summary>
        /// Unsubscribes the enemies the deployment currently reports, then disposes the
        /// distribution last, after the handlers can no longer add members to it.
        /// </summary>
        public void Dispose()
        {
            foreach (CharacterForCombat enemy in individualDeployment.GetAllIndividualEnemies())
            {
                enemy.Character.Ko -= Character_Ko;
            }
            this.statDistribution.Dispose();
        }

        /// <summary>
        /// Swaps a knocked-out enemy for a new one while keeping its opponent's pairing. The
        /// defeated character must be in currentlyEngaged, because First throws
        /// InvalidOperationException otherwise. The newly made character goes into the deployment
        /// and is registered as a unit member, but the opponent is re-paired with whatever Replace
        /// returns.
        /// </summary>
        private void Character_Ko(object sender, CharacterKoEventArgs e)
        {
            // Detaching first stops a second Ko from the same character from reaching this
            // handler.
            e.Defeated.Ko -= Character_Ko;
            KeyValuePair<long, CharacterForCombat> replacedOpponent = currentlyEngaged.First(ce => ce.Value.Character.Id == e.Defeated.Id);
            long opponentBrokenId = replacedOpponent.Key;
            // The entry is removed and then re-added under the same key, so the pairing points at
            // the character Replace hands back.
            currentlyEngaged.Remove(opponentBrokenId);

            CharacterForCombat replacement = characterMaker.Make();
            replacement.Character.Ko += Character_Ko;
            CharacterForCombat replacedCharacter = individualDeployment.Replace(e.Defeated.Id, replacement);

            statDistribution.AddMember(unitMemberFactory.MakeEnemyUnitMember(replacement.Character, this));
            currentlyEngaged[opponentBrokenId] = replacedCharacter;
        }
    }
}
