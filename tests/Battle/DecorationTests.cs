/*
 * Calls the post-battle decoration choice directly on a built but unlaunched scene. It uses the
 * catalogs Build sets: a corona for the player that needs the goal, and phalerae for a man that
 * need valor 1.
 */
using System.Linq;
using Vellezo.Cent.Combat.Formation.Decorations;
using Vellezo.Cent.Combat.Formation.PostBattle;
using Vellezo.Cent.Combat.Formation.Goal;
using Xunit;
using static Cent.Tests.Battle.BattleScene;

namespace Cent.Tests.Battle
{
    public class DecorationTests
    {
        [Fact]
        public void ThePlayerIsDecoratedForTheGoalReachedAndHisMenForTheValorTheyGainedWhileInTheCentury()
        {
            var scene = Build();
            var settings = Wire.Asset<PostBattleConfiguration>();
            var choice = new BattleDecorationChoice(settings.DecorationsAvailablePlayer, settings.DecorationsAvailableTroop, scene.Entities);
            var men = scene.Entities.GetCenturyAccessor().GetCenturyPeople().GetAllIds(false, false).ToList();
            // men[0] nets 2 and earns phalerae; men[1] nets 1 - 1 = 0, below 1; the id 12345 is
            // not in the century.
            var valor = new BattleValorRegister(new[] { (men[0], 2), (men[1], 1), (men[1], -1), (12345L, 5) });

            var won = choice.ChooseDecorations(valor, new BattleGoalResult(0, 20, 0));
            Assert.Equal(new[] { (scene.Entities.GetPlayerAccessor().GetCharacter().Id, "corona"), (men[0], "phalerae") }, won.Select(d => (d.CharacterId, d.Decoration.Id)));
            // With this goal result the player's corona is withheld, so the goal counts as unmet.
            Assert.Equal(new[] { men[0] }, choice.ChooseDecorations(valor, new BattleGoalResult(30, 20, 0)).Select(d => d.CharacterId));
        }
    }
}
