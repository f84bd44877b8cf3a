// Usage: EngineHost.Reset(); var w = GameWorld.Make();  // player and century made as the program's surrogate makers make them
// w.Entities.GetPlayerAccessor() / GetCenturyAccessor(); w.Items holds gladius, pilum, scutum, parma, galea, lorica, hamata, signum;
// the audio service is started; every other asset the makers took is Wire.Asset<T>() (Make starts a fresh Wire registry: pass fill to change assets first);
// a post left vacant by fill (CenturyData signiferData or tesserariusData null) is filled later by w.Appoint(w.Ranks.Signifer).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cent.Tests.Battle;
using Cent.Tests.Characters;
using Cent.Tests.GlobalVars;
using Cent.Tests.Items;
using UnityEngine;
using Object = UnityEngine.Object;
using Vellezo.Cent;
using Vellezo.Cent.Audio;
using Vellezo.Cent.CharacterSuperstructure.Creation;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Creation.Surrogate;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Database;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Localization.Names;

namespace Cent.Tests.Shared
{
    /// <summary>The game's entities with a player and a century of the given size, made through part 014's surrogate makers.</summary>
    internal class GameWorld
    {
        /// <summary>
        /// These fields are filled by Make. PlayerData and CenturyData are the surrogate data the
        /// makers read, and a fill callback can change them.
        /// </summary>
        public EntityAccessor Entities;
        public GlobalVarsWrapper Vars;
        public ItemDatabase Items;
        public PlayerSurrogateData PlayerData;
        public CenturySurrogateData CenturyData;

        /// <summary>
        /// A name container that hands back exactly the keys it was built with, in order.
        /// </summary>
        public class Names : INameContainer
        {
            private readonly string[] keys;
            public Names(params string[] keys) { this.keys = keys; }
            public IEnumerable<string> GetNameKeys() => keys;
        }

        public PlayerAccessor Player => Entities.GetPlayerAccessor();
        public CenturyAccessor Century => Entities.GetCenturyAccessor();
        /// <summary>
        /// This reads the rank table that Make registered, so it is valid only after Make has run.
        /// </summary>
        public PrincipalesRankTable Ranks => Wire.Asset<PrincipalesRankTable>();

        /// <summary>A fresh world (after EngineHost.Reset): seed, ranks and items; <paramref name="fill"/> may Wire.Use other assets before the makers run.</summary>
        public static GameWorld Make(int seed = 1, int size = 80, Action<GameWorld> fill = null)
        {
            // Clearing comes first, so every Wire.Asset call below builds this world's assets
            // rather than finding those of a world made earlier.
            Wire.Clear();
            // Seeding Unity's generator and installing it as the game's random source makes the
            // generated century the same on every run with the same seed.
            UnityEngine.Random.InitState(seed);
            RandomLocator.ProvideRandomGenerator(new UnityRandom());
            var w = new GameWorld();
            // The names given here are the ids the tests look items up by. Each weapon gets a
            // strength divisor of 5.
            var gladius = ItemAssets.Weapon("gladius", WeaponSkillType.ShortSword).With("strengthDivisor", 5);
            var scutum = ItemAssets.Shield("scutum", 1);
            var galea = ItemAssets.Armor("galea", ItemType.Helmet, 2, 0);
            var lorica = ItemAssets.Armor("lorica", ItemType.TorsoArmor, 4, 2);
            var hamata = ItemAssets.Armor("hamata", ItemType.TorsoArmor, 3, 1);
            var pilum = ItemAssets.Weapon("pilum", WeaponSkillType.Javelin).With("strengthDivisor", 5);
            // The parma is the small round shield. It is the one the signifer's restriction allows
            // and the one his rank gives him.
            var parma = ItemAssets.Shield("parma", 0).With("shieldType", ShieldType.SmallRound);
            var signum = EngineHost.Asset<OrnamentData>(o => o.With("basicData", ItemAssets.Basic("signum", ItemType.Ornament, 10)));
            // Wire.Use registers an asset made elsewhere and returns it, so the database can be
            // kept on the world and still be found through Wire.
            w.Items = Wire.Use(EngineHost.Asset<ItemDatabase>(d => d.With("weapons", new[] { gladius, pilum }).With("shields", new[] { scutum, parma })
                .With("armors", new[] { galea, lorica, hamata }).With("ornaments", new[] { signum })));
            Wire.Asset<SigniferEquipper>(e => e.With("shieldForRank", parma).With("defaultShieldUnrank", scutum).With("ornamentForRank", signum)
                .With("signiferRestriction", Wire.New<EqRestriction>(r => r.With("restrictedShields", new[] { ShieldType.SmallRound }))));
            // The starting kit is gladius, scutum, galea and lorica. Pilum, parma, hamata and
            // signum are reachable only through the database and the signifer equipper.
            var init = Wire.Use(CharacterAssets.InitData(CharacterAssets.Inventory(gladius, scutum, galea, lorica)));
            // The body is built from the factory's existing natural weapon parameters. It is then
            // set back on the same factory, so these values have to be read before the body
            // replaces them.
            init.CharacterTypeFactory.With("body", EngineHost.Asset<BodyHumanoid>(b =>
            {
                b.With("naturalWeaponParams", init.CharacterTypeFactory.Body.NaturalWeaponParams);
                foreach (var part in new[] { "head", "neck", "torso", "arm", "groin", "leg" })
                {
                    // Each part gets multipliers of 1, so damage passes through unchanged. Only
                    // the leg counts as lower body.
                    b.With(part, EngineHost.Asset<BodyPart>(p => p.With("bodyPartId", part).With("bodyPartName", new LocalizableText(part)).With("lowerBody", part == "leg")
                        .With("healthDamageMultiplier", 1f).With("stanceDamageMultiplier", 1f)));
                }
            }));
            // The invariant init data and its inventory kit are registered one after the other.
            // The factories and inventory data are registered as ScriptableObjects, so Wire can
            // find each under its object type.
            var kit = Wire.Use(Wire.Use(init.InitDataInvariant).InventoryBuildingKit);
            Wire.Use((ScriptableObject)kit.InventoryFactory);
            Wire.Use((ScriptableObject)kit.ItemFactory);
            Wire.Use((ScriptableObject)init.InventoryData);
            Wire.Use(init.InitialMorale);
            Wire.Use(Levelable.LevelableTests.Table((0, 100), (100, 100)));
            Wire.Asset<StabilityModifierSet>(m => m.With("shareHardships", new StabilityModifierType().With("id", "hardships")).With("slaves", new StabilityModifierType().With("id", "slaves")));
            // Attributes and skills start at 40. This is why one raised point reads 41 in the
            // operation tests.
            Wire.Use(CharacterAssets.Attributes(40));
            Wire.Use(CharacterAssets.Skills(40));
            // The audio object outlives scene loads through DontDestroyOnLoad. The service's music
            // and effects players each get their own AudioSource on it.
            EngineHost.LoadObjects(() =>
            {
                var audio = new GameObject("Audio");
                Object.DontDestroyOnLoad(audio);
                Wire.Asset<AudioService>().InitPlayers(new AudioWrapperMusic(audio.AddComponent<AudioSource>(), "volumeMusic", audio.AddComponent<MusicTransitioner>()),
                    new AudioWrapperSfx(audio.AddComponent<AudioSource>(), "volumeSfx"));
            });
            // The modifier uses integer division: tiers 0, 30, 60 and 90 give 0/30 - 1 = -1, 0, 1
            // and 2.
            Wire.Asset<StatTierSettings>(t => t.With("tiers", new[] { 0, 30, 60, 90 }.Select(m => new StatTier().With("statMeasure", m).With("modifier", m / 30 - 1)
                .With("description", new LocalizableText("tier" + m)))));
            // This reads every static field of AbilityId as a string id, so AbilityId may hold
            // only string constants. Each id is used as its own full and short name.
            Wire.Asset<AbilityNamesSet>(n => n.With("abilityNames", typeof(AbilityId).GetFields().Select(f => (string)f.GetValue(null))
                .Select(id => new AbilityNameCode().With("abilityId", id).With("fullName", new LocalizableText(id)).With("shortName", new LocalizableText(id)))));
            Wire.Asset<AttributeCodeSet>(c => Codes(c, f => f.ToUpperInvariant()));
            // Skill code fields map by upper-casing, except a field named sword, which takes the
            // SHORT_SWORD constant.
            Wire.Asset<SkillCodeSet>(c => Codes(c, f => f == "sword" ? "SHORT_SWORD" : f.ToUpperInvariant()));
            Wire.Asset<TextColorConverter>(c => c.With("colorOpen", "<color=#C>").With("colorPlaceholder", "C").With("colorClose", "</color>"));
            // This helper builds a range setting with both nurturing divisors at 2. It is used for
            // the average range of -5 to 5 and for the high tier's range of 5 to 10.
            AbilityTierRangeConfiguration Range(int min, int max) => Wire.New<AbilityTierRangeConfiguration>(r => r.With("baseAlterationRange", new MinMaxInt(min, max))
                .With("nurturingDivisorPositive", 2).With("nurturingDivisorNegative", 2));
            Wire.Asset<PeopleGenerationConfiguration>(c => c.With("averageRange", Range(-5, 5)).With("tierSettings", new[] { Wire.New<AbilityTierConfiguration>(t => t
                .With("id", "high").With("instructions", new LocalizableText("high")).With("rangeSettings", Range(5, 10)).With("quantitySettings", Wire.New<AbilityTierQuantityConfiguration>(q => q
                    .With("maxAvailableUses", 2).With("reserveSize", 2).With("cooldownDuration", 1).With("usesPerCharacter", 1)))) }));
            w.Vars = Wire.Asset<GlobalVarsWrapper>();
            // DispatchProxy.Create returns an IGlobalVarsAccessor whose every call is routed to
            // the Invoke method of GlobalVarsTests.Accessor.
            w.Vars.SetGlobalVarAccessor(System.Reflection.DispatchProxy.Create<IGlobalVarsAccessor, GlobalVarsTests.Accessor>());
            // The eight praenomina go to the shared name list, while the century maker gets its
            // own list of six nomina.
            Wire.Asset<NameListAccessor>().AvailableNames = new Names("Gaius", "Marcus", "Lucius", "Quintus", "Aulus", "Titus", "Sextus", "Decimus");
            Wire.Asset<CenturySurrogateMaker>(m => m.With("accessorNomina", Wire.New<NameListAccessor>(a => a.AvailableNames = new Names("Iulius", "Cornelius", "Valerius", "Fabius", "Claudius", "Aemilius"))));
            // The optio's status is 3, the signifer's 2 and the tesserarius's 1. Appoint fills a
            // post through the rank taken from this table.
            Wire.Asset<PrincipalesRankTable>(t => t.With("optio", Principalis("optio", 3)).With("signifer", Principalis("signifer", 2)).With("tesserarius", Principalis("tesserarius", 1)));
            // Centurion is the only rank in the centurion table and the rank both player data
            // assets start with, so a player who is never promoted reads centurion.
            var centurion = Wire.New<CenturionRank>(r => r.With("id", "centurion").With("rankName", new LocalizableText("centurion")).With("status", 1).With("basicWageMultiplier", 1));
            Wire.Asset<CenturionRankTable>(t => t.With("ranks", new[] { centurion }));
            Wire.Asset<PlayerInitData>(d => d.With("defaultInitialRank", centurion));
            Wire.Asset<LegionaryCreationConstants>(c => c.With("nomenPlayerLetters", 4));
            // The entity accessor is initialized before the makers run, so they have somewhere to
            // place the player and the century.
            w.Entities = Wire.Asset<EntityAccessor>();
            w.Entities.Initialize();
            w.PlayerData = Wire.Asset<PlayerSurrogateData>(d => d.With("praenomen", "Gaius").With("nomen", "Vellius").With("cognomen", "Rufus").With("initialRank", centurion));
            // Both principales posts are filled by default. A fill that sets signiferData or
            // tesserariusData to null leaves that post vacant for Appoint.
            w.CenturyData = Wire.Asset<CenturySurrogateData>(d => d.With("size", size).With("centuryName", Wire.Asset<CenturyName>(n => n.With("nameFull", new LocalizableText("Prima"))))
                .With("optioPraenomen", new LocalizableText("Marcus")).With("optioNomen", new LocalizableText("Petronius"))
                .With("legion", new LocalizableText("Legio X")).With("cohort", new LocalizableText("Cohors I"))
                .With("signiferData", Wire.New<LegionarySurrogateData>()).With("tesserariusData", Wire.New<LegionarySurrogateData>()));
            // Fill runs after every default is in place and before either maker, so only assets
            // changed here shape the made player and century.
            fill?.Invoke(w);
            // The player is made before the century.
            Wire.Asset<PlayerSurrogateMaker>().MakePlayerSurrogate(w.PlayerData);
            Wire.Asset<CenturySurrogateMaker>().MakeCenturySurrogate(w.CenturyData);
            return w;
        }

        /// <summary>A code set holding the AbilityId code named after each of its fields.</summary>
        private static void Codes(ScriptableObject set, Func<string, string> constant)
        {
            // Only non-public instance string fields are set: each one becomes the AbilityId
            // constant that its mapped name picks.
            foreach (var f in set.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)))
            {
                // GetField returns null when no constant has that name, so the GetValue call
                // throws for an unmatched field.
                f.SetValue(set, typeof(AbilityId).GetField(constant(f.Name)).GetValue(null));
            }
        }

        /// <summary>
        /// A principalis rank whose id also serves as its displayed name.
        /// </summary>
        private static PrincipalisRank Principalis(string id, int status) => Wire.New<PrincipalisRank>(r => r.With("id", id).With("rankName", new LocalizableText(id)).With("status", status));

        /// <summary>A centurion's rank, named by its id.</summary>
        public static CenturionRank Rank(string id, int status, bool cohortCommander = false, bool primi = false) => Wire.New<CenturionRank>(r => r.With("id", id)
            .With("rankName", new LocalizableText(id)).With("status", status).With("isCohortCommander", cohortCommander).With("isPrimiOrdines", primi));

        /// <summary>Fills a vacant post with a new man, as the person generation does.</summary>
        public void Appoint(IPrincipalisRank rank) => Wire.Asset<PrincipalisAssigner>().AssignNewPrincipalis(Wire.Asset<LegionaryCreator>().CreateLegionary(new LegionaryRawData(
            new LegionaryName(new LocalizableText("Lucius"), new LocalizableText("Vorenus")), CharacterAssets.Attributes(10), CharacterAssets.Skills(10), CharacterAssets.Skills(20))), rank);
    }
}
