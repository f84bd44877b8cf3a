/*
 * Player-side fighting unit that ties the battalion, its fighting lines and its officers to
 * persistent character data reached through accessors. The constructor builds the signifer from
 * the century roster, with an arbiter driven by battalion cohesiveness. It also builds a stat
 * distribution over the player's unit members and installs it on the battalion, and Dispose
 * releases that distribution. Other methods apply opinion, trait and valor changes to the player
 * and the signifer, recording penalties in the battle valor register. MemorizeFightingLines writes
 * the final line layout back to the century.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Decorations;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.Throws;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    public sealed class PlayerFightingUnit : IHailThrower, System.IDisposable
    {
        private readonly CenturyAccessor centuryAccessorLayer;
        private readonly PlayerAccessor playerAccessorLayer;
        private readonly Battalion battalion;
        private readonly FightingLines fightingLines;
        private readonly FormationLeaderPlayer playerLeader;
        private readonly FormationSignifer formationSignifer;
        private readonly IFormationRearOfficer formationRearOfficer;
        private readonly StatChangeDistribution statDistribution;
        private readonly List<IndividualEncouragementMark> individualEncourageRegister;
        private readonly BattleValorRegister battleValorRegister;
        private bool canThrow;

        /// <summary>
        /// Order matters here. The arbiter needs the battalion's stats, and
        /// MakeUnitMemberListPlayer receives this while it is only partly built, so it sees the
        /// fields set above it but not statDistribution or battleValorRegister.
        /// </summary>
        public PlayerFightingUnit(EntityAccessor entityAccessorLayer, Battalion battalion, FormationLeaderPlayer playerLeader,
            IFormationRearOfficer rearOfficer, UnitMemberFactory unitMemberFactory, FightingLines fightingLines,
            List<IndividualEncouragementMark> individualEncourageRegister, BattleValorRegister battleValorRegister)
        {
            centuryAccessorLayer = entityAccessorLayer.GetCenturyAccessor();
            playerAccessorLayer = entityAccessorLayer.GetPlayerAccessor();
            this.battalion = battalion;
            this.fightingLines = fightingLines;
            this.playerLeader = playerLeader;
            IFirstLineArbiter firstLineArbiter = new FirstLineArbiterSignifer(battalion.BattalionStats.Cohesiveness);
            // Each null-conditional step yields a null character when the century has no signifer
            // or no legionary in that slot. FormationSignifer then reports itself absent.
            this.formationSignifer = new FormationSignifer(centuryAccessorLayer.GetCenturyPeople().Signifer?.Legionary?.ContainedCharacter, firstLineArbiter);
            this.formationRearOfficer = rearOfficer;
            this.individualEncourageRegister = individualEncourageRegister;
            // Throwing starts disabled until a caller sets CanThrow.
            canThrow = false;
            UnitMemberList playerUnit = unitMemberFactory.MakeUnitMemberListPlayer(this);
            statDistribution = new StatChangeDistribution(playerUnit);
            // From here the battalion routes its stat changes through this distribution, which
            // Dispose releases.
            this.battalion.SetStatDistributor(statDistribution);
            this.battleValorRegister = battleValorRegister;
        }

        public bool CanThrow { get => canThrow; set => canThrow = value; }

        public Battalion Battalion => battalion;
        public IFormationLeader PlayerLeader => playerLeader;
        public FormationSignifer FormationSignifer => formationSignifer;
        public IFormationRearOfficer FormationRearOfficer => formationRearOfficer;
        /// <summary>
        /// Read through the accessor on each call rather than cached, so it reflects the current
        /// roster.
        /// </summary>
        public CenturyPersonSet CenturyPeople => centuryAccessorLayer.GetCenturyPeople();
        public CenturySize CenturySize => centuryAccessorLayer.GetSize();
        public List<IndividualEncouragementMark> IndividualEncourageRegister => individualEncourageRegister;
        public BattleValorRegister BattleValorRegister => battleValorRegister;

        /// <summary>
        /// Prepares for a fresh engagement: the player leader goes back to the first line and the
        /// battalion's commitment returns to its default.
        /// </summary>
        public void EnteredNewEngagement()
        {
            playerLeader.IsFirstLine = true;
            battalion.CommitmentStatus.SetToDefault();
        }

        public System.Collections.Generic.IReadOnlyCollection<Character> GetFirstLiners(bool includeLeader = true) => fightingLines.GetFirstLiners(includeLeader);

        public System.Collections.Generic.IReadOnlyCollection<Character> GetBackLiners() => fightingLines.GetBackLiners();

        public bool IsInFirstLine(long idCharacter) => fightingLines.GetLine(idCharacter) == 1;

        public void Rotate() => fightingLines.Rotate();

        public FightingLinesMemento CreateFightingLinesMemento() => fightingLines.CreateMemento();

        /// <summary>
        /// Each opinion and valor amount is negated before ModifyXp. For example, PenaltyValor 3
        /// lowers the player's valor XP by 3 and records -3 in the register, while impetus is lost
        /// through the battalion.
        /// </summary>
        public void ApplyCravenPenalty(CravenPenalty penalty)
        {
            battalion.LoseImpetus(penalty.PenaltyImpetus);
            playerAccessorLayer.GetOpinions().Troop.ModifyXp(-penalty.PenaltyTroopOpinion);
            playerAccessorLayer.GetOpinions().Caesar.ModifyXp(-penalty.PenaltyCaesarOpinion);
            playerAccessorLayer.GetTraits().Valor.ModifyXp(-penalty.PenaltyValor);

            // A zero valor penalty leaves no entry in the register.
            if (penalty.PenaltyValor != 0)
            {
                BattleValorRegister.RegisterValor(playerAccessorLayer.GetCharacter().Id, -penalty.PenaltyValor);
            }
        }

        public void ApplyPlayerValorChange(int change)
        {
            // The change is applied with the sign given. Unlike the craven and signifer paths, it
            // is not recorded in the battle valor register.
            playerAccessorLayer.GetTraits().Valor.ModifyXp(change);
        }

        public void ApplySigniferValorLoss(int loss)
        {
            // The signifer is looked up again from the roster rather than taken from
            // formationSignifer. A missing one only logs a warning and changes nothing.
            Legionary signifer = centuryAccessorLayer.GetCenturyPeople().Signifer?.Legionary;
            if (signifer == null)
            {
                Debug.LogWarning("Trying to apply valor loss to non-existent signifer");
                return;
            }

            // The loss is negated: a loss of 2 lowers the signifer's valor XP by 2 and registers
            // -2 under the contained character's id.
            signifer.Valor.ModifyXp(-loss);
            BattleValorRegister.RegisterValor(signifer.ContainedCharacter.Id, -loss);
        }

        /// <summary>
        /// Both values are applied with the sign given, and neither is recorded in the battle valor
        /// register.
        /// </summary>
        public void ApplyEndBattleAlterations(int caesarOpinion, int valor)
        {
            playerAccessorLayer.GetOpinions().Caesar.ModifyXp(caesarOpinion);
            playerAccessorLayer.GetTraits().Valor.ModifyXp(valor);
        }

        /// <summary>
        /// Rotating first makes the stored layout the rotated one. The memento's lines and per-line
        /// distribution become the century's last positions.
        /// </summary>
        public void MemorizeFightingLines(bool rotate)
        {
            if (rotate)
            {
                fightingLines.Rotate();
            }

            FightingLinesMemento memento = fightingLines.CreateMemento();
            centuryAccessorLayer.GetPeopleLastPositions().SetLinesDistribution(memento.Lines, memento.LinePeopleDistribution);
        }

        /// <summary>
        /// Releases the stat distribution that the constructor installed on the battalion.
        /// </summary>
        public void Dispose()
        {
            statDistribution.Dispose();
        }
    }
}
