using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Goal;

namespace Vellezo.Cent.Combat.Formation.Decorations
{
    /// <summary>
    /// Chooses the decorations won in a battle: the player's from the player catalog, the century
    /// people's from the troop catalog, by the valor each gained and the goal result.
    /// </summary>
    public class BattleDecorationChoice
    {
        private readonly IBattleDecorationCatalog catalogPlayer;
        private readonly IBattleDecorationCatalog catalogTroop;
        private readonly EntityAccessor entityAccessor;

        public BattleDecorationChoice(IBattleDecorationCatalog catalogPlayer, IBattleDecorationCatalog catalogTroop,
            EntityAccessor entityAccessor)
        {
            this.catalogPlayer = catalogPlayer;
            this.catalogTroop = catalogTroop;
            this.entityAccessor = entityAccessor;
        }

        /// <summary>
        /// Only people still in the century earn troop decorations; the player earns his with no
        /// valor registered as well.
        /// </summary>
        public IReadOnlyCollection<DecorationAssignmentPending> ChooseDecorations(BattleValorRegister valorRegister,
            BattleGoalResult goalResult)
        {
            IReadOnlyCollection<(long personId, int valorRegistered)> valors = valorRegister.ExtractCollection();
            long playerId = entityAccessor.GetPlayerAccessor().GetCharacter().Id;
            CenturyPersonSet centuryPeople = entityAccessor.GetCenturyAccessor().GetCenturyPeople();
            List<DecorationAssignmentPending> pending = new List<DecorationAssignmentPending>();

            int playerValor = valors.Where(v => v.personId == playerId).Sum(v => v.valorRegistered);
            pending.AddRange(catalogPlayer.GetDecorationsEarned(playerValor, goalResult)
                .Select(d => new DecorationAssignmentPending(playerId, d)));

            foreach ((long personId, int valor) in valors.Where(v => v.personId != playerId && centuryPeople.IsCenturyPerson(v.personId)))
            {
                pending.AddRange(catalogTroop.GetDecorationsEarned(valor, goalResult)
                    .Select(d => new DecorationAssignmentPending(personId, d)));
            }

            return pending;
        }
    }
}
