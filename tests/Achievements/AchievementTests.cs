/*
 * Drives achievement unlocking end to end without touching the storefront. Start resets the engine
 * host and builds a world with one Decoration asset per name. It wires an AchievementBroadcaster
 * to the world's entities and to the broadcasters in fields, then loads a scene object that holds
 * the NotedApplier and a ListenerFactorySteam sharing that broadcaster and configuration. Each
 * test changes game state and compares, in order, the applier methods that were called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Cent.Tests.Items;
using Cent.Tests.Battle;
using Cent.Tests.Shared;
using Steamworks;
using UnityEngine;
using Vellezo.Cent.Achievements;
using Vellezo.Cent.Achievements.Steam;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.Combat.Formation;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.GlobalVars;
using Xunit;

namespace Cent.Tests.Achievements
{
    using Battle = Vellezo.Cent.Combat.Formation.Battle;

    public class AchievementTests
    {
        /// <summary>The storefront applier of the scene, with what the listener asks of it noted before it runs.</summary>
        public class NotedApplier : AchievementApplierSteam, IAchievementApplier
        {
            /// <summary>
            /// Applier method names in call order; the second test clears this between its phases.
            /// </summary>
            public readonly List<string> Asked = new List<string>();
            /// <summary>
            /// CallerMemberName fills name with the calling member, so ArmillaeSilver below adds
            /// "ArmillaeSilver".
            /// </summary>
            private void Note([CallerMemberName] string name = null) => Asked.Add(name);
            /// <summary>
            /// These methods hide the base ones and do not override them. Because the class lists
            /// IAchievementApplier again, calls made through that interface map to them. A call
            /// through an AchievementApplierSteam reference would skip the note.
            /// </summary>
            public new void ArmillaeSilver() { Note(); base.ArmillaeSilver(); }
            public new void CrownGold() { Note(); base.CrownGold(); }
            public new void CrownVallary() { Note(); base.CrownVallary(); }
            public new void CrownMural() { Note(); base.CrownMural(); }
            public new void CrownFullSet() { Note(); base.CrownFullSet(); }
            public new void ArmillaePerson() { Note(); base.ArmillaePerson(); }
            public new void TorquesPerson() { Note(); base.TorquesPerson(); }
            public new void BattleRout() { Note(); base.BattleRout(); }
            public new void Promoted() { Note(); base.Promoted(); }
            public new void PilusPrior() { Note(); base.PilusPrior(); }
            public new void AltarFirst() { Note(); base.AltarFirst(); }
            public new void AltarFullSet() { Note(); base.AltarFullSet(); }
            public new void FreeSlave() { Note(); base.FreeSlave(); }
            public new void Art() { Note(); base.Art(); }
            public new void BuildingQuality() { Note(); base.BuildingQuality(); }
        }

        /// <summary>
        /// Each name is a dictionary key, a lower-cased id and a field suffix, so "CrownGold" gives
        /// id "crowngold" on field "decorationCrownGold".
        /// </summary>
        private static readonly string[] decorationFields = { "ArmillaeBronze", "ArmillaeSilver", "ArmillaeGold", "TorquesSilver", "TorquesGold", "CrownGold", "CrownVallary", "CrownMural", "CrownCivic" };

        private GameWorld world;
        private Dictionary<string, Decoration> decorations;
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own pair. Start
        /// wires both into the broadcaster, and Rout and the tests raise events through them.
        /// </summary>
        private readonly BattleRoutBroadcaster routs = EngineHost.Asset<BattleRoutBroadcaster>();
        private readonly VarChangeBroadcaster vars = EngineHost.Asset<VarChangeBroadcaster>();

        /// <summary>The game's start: the broadcaster initialized over the game's sources, then the scene's listener factory and applier waking.</summary>
        private NotedApplier Start()
        {
            EngineHost.Reset();
            // tesserariusData starts null; the second test calls world.Appoint for that rank
            // before it reads the Tesserarius.
            world = GameWorld.Make(fill: w => w.CenturyData.With("tesserariusData", null));
            decorations = decorationFields.ToDictionary(d => d, d => EngineHost.Asset<Decoration>(a => a.With("id", d.ToLowerInvariant())));
            var settings = EngineHost.Asset<AchievementConfiguration>(c =>
            {
                foreach (string d in decorationFields)
                {
                    c.With("decoration" + d, decorations[d]);
                }
                // The deity table lists mars and iuppiter, the two deities the first test's altars
                // are raised to.
                c.With("playerRankLowest", GameWorld.Rank("hastatus", 1)).With("deityTable", EngineHost.Asset<DeityTable>(t => t.With("deities",
                    new[] { "mars", "iuppiter" }.Select(id => EngineHost.Asset<AltarDeity>(a => a.With("id", id))))));
            });
            var broadcaster = EngineHost.Asset<AchievementBroadcaster>(b => b.With("entityAccessor", world.Entities).With("deedsBroadcaster", Wire.Asset<DeedsBroadcaster>())
                .With("episodeBroadcaster", EngineHost.Asset<EpisodeBroadcaster>()).With("battleRoutBroadcaster", routs)
                .With("battleGoalReachedBroadcaster", EngineHost.Asset<SignalBroadcaster>()).With("varChangeBroadcaster", vars));
            broadcaster.Initialize();
            NotedApplier applier = null;
            EngineHost.LoadObjects(() =>
            {
                var go = new GameObject("Achievements");
                // The applier is added first so the factory's applier field can be set to it.
                applier = go.AddComponent<NotedApplier>();
                go.AddComponent<ListenerFactorySteam>().With("broadcaster", broadcaster).With("applier", applier).With("settings", settings).With("entityAccessor", world.Entities);
            });
            return applier;
        }

        /// <summary>A battle's end with the enemy routed, as Battle raises it (a whole battle is out of reach here).</summary>
        private void Rout(bool flanked)
        {
            // No Battle constructor runs, so every field of this battle holds its default.
            var battle = (Battle)RuntimeHelpers.GetUninitializedObject(typeof(Battle));
            // routs must subscribe first: with no handler, the event's field is null and raise
            // below would throw a NullReferenceException.
            routs.Listen(battle);
            // A field-like event keeps its handlers in a private instance field of the same name;
            // reading that field gives the delegate routs added.
            var raise = (EventHandler<EnemyRoutedEventArgs>)typeof(Battle).GetField(nameof(Battle.EnemyRouted), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(battle);
            raise(battle, new EnemyRoutedEventArgs(flanked));
        }

        [Fact]
        public void GameEventsReachTheirAchievementsThroughTheBroadcasterWhileTheStorefrontIsLeftAloneUninitialized()
        {
            var applier = Start();
            var player = world.Entities.GetPlayerAccessor();

            player.GetDecorations().AddDecoration(decorations["ArmillaeSilver"]);
            // Two routs, one flanked and one not, yield a single BattleRout in the expected list.
            Rout(flanked: true);
            Rout(flanked: false);
            // The first rank change gives Promoted. The second, to pilus prior as cohort
            // commander, gives PilusPrior without another Promoted.
            player.SetRank(GameWorld.Rank("hastatus posterior", 1));
            player.SetRank(GameWorld.Rank("pilus prior", 3, cohortCommander: true));
            // The mars altar gives AltarFirst; the iuppiter altar then covers both deities in
            // Start's table, giving AltarFullSet.
            player.GetPreviousAltars().AddAltar(new ErectedAltar(new[] { "mars" }));
            player.GetPreviousAltars().AddAltar(new ErectedAltar(new[] { "iuppiter" }));
            player.GetPersonalProperty().SlavesFreed++;
            player.GetPersonalProperty().ArtCollectionValue += 50;
            // Quality 0 asks for nothing; 0.6 asks for BuildingQuality.
            vars.OnBuildingLastQuality(0f);
            vars.OnBuildingLastQuality(0.6f);

            Assert.Equal(new[] { "ArmillaeSilver", "BattleRout", "Promoted", "PilusPrior", "AltarFirst", "AltarFullSet", "FreeSlave", "Art", "BuildingQuality" }, applier.Asked);
            // Each noted method also ran its base, yet none of them reached SteamUserStats.
            Assert.Empty(SteamUserStats.Calls);
        }

        [Fact]
        public void TheCrownSetNeedsAllFourCrownsAndAMansArmillaeOrTorquesCountForThePersonAchievements()
        {
            var applier = Start();
            var player = world.Entities.GetPlayerAccessor();
            // CrownGold added twice is asked for twice. CrownCivic has no entry of its own, but it
            // completes the four crowns, so CrownFullSet follows it.
            foreach (string crown in new[] { "CrownGold", "CrownVallary", "CrownMural", "CrownGold", "CrownCivic" })
            {
                player.GetDecorations().AddDecoration(decorations[crown]);
            }
            Assert.Equal(new[] { "CrownGold", "CrownVallary", "CrownMural", "CrownGold", "CrownFullSet" }, applier.Asked);

            applier.Asked.Clear();
            world.Appoint(world.Ranks.Tesserarius);
            var man = world.Entities.GetCenturyAccessor().GetCenturyPeople().Tesserarius.Legionary;
            // Bronze armillae give ArmillaePerson and gold torques give TorquesPerson; the mural
            // crown on a man asks for nothing.
            man.Decorations.AddDecoration(decorations["ArmillaeBronze"]);
            man.Decorations.AddDecoration(decorations["TorquesGold"]);
            man.Decorations.AddDecoration(decorations["CrownMural"]);
            Assert.Equal(new[] { "ArmillaePerson", "TorquesPerson" }, applier.Asked);
        }
    }
}
