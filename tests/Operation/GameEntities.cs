using Cent.Tests.Characters;
using Cent.Tests.Items;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Creation;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Creation.Surrogate;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Localization;
using UnityEngine;
using static Cent.Tests.Levelable.LevelableTests;

namespace Cent.Tests.Operation
{
    /// <summary>
    /// The player and the century in the game's entity accessor, made by part 014's surrogate makers (what the game's
    /// start does for a run that does not begin with the creation screens), with plain working data.
    /// </summary>
    internal class GameEntities
    {
        public readonly EntityAccessor Accessor = EngineHost.Asset<EntityAccessor>();
        public readonly DeedsBroadcaster Deeds = EngineHost.Asset<DeedsBroadcaster>();
        public readonly PrincipalesRankTable Ranks;
        public static CenturionRank Rank(string id, int status, bool cohortCommander = false) => EngineHost.Asset<CenturionRank>(r => ItemAssets.Keys(r)
            .With("id", id).With("status", status).With("basicWageMultiplier", 1).With("isCohortCommander", cohortCommander));
        private readonly LegionaryCreator legionaryCreator;
        private readonly PrincipalisAssigner assigner;

        /// <summary>A player of the given rank and a century of 80 men whose optio alone is appointed.</summary>
        public GameEntities(CenturionRank playerRank)
        {
            Accessor.Initialize();
            var items = ItemAssets.Factory();
            var characterData = CharacterAssets.InitData(CharacterAssets.Inventory(ItemAssets.Weapon("gladius", WeaponSkillType.ShortSword), null));
            var stability = EngineHost.Asset<StabilityConfiguration>(s => s.With("normalStability", 50).With("modifiers", new StabilityModifierSet()
                .With("shareHardships", new StabilityModifierType().With("id", "hardships")).With("slaves", new StabilityModifierType().With("id", "slaves"))));
            var trainables = EngineHost.Asset<TrainableFinalizerFactory>(f => f.With("progressionData", EngineHost.Asset<AbilitiesProgressionData>(p => p
                .With("attributeTable", CharacterAssets.Table100()).With("mentalAttributeTable", CharacterAssets.Table100()).With("skillTable", CharacterAssets.Table100())))
                .With("secondarySkillsData", EngineHost.Asset<SkillsRelativeToShortSword>(r => r.With("longSword", 0.5f).With("unarmed", 0.5f))));
            var traits = EngineHost.Asset<TraitsFinalizerFactory>(f => f.With("traitsProgression", Table((0, 100), (99, 100))).With("traitNames", ItemAssets.Keys(EngineHost.Asset<TraitNameTable>())));
            var restriction = EngineHost.Asset<EqRestriction>();
            var playerCreator = EngineHost.Asset<PlayerCreator>(c => c.With("trainableFinalizerFactory", trainables).With("traitsFinalizerFactory", traits)
                .With("opinionsFinalizerFactory", EngineHost.Asset<OpinionsFinalizerFactory>(f => f.With("progression", Table((0, 100), (99, 100))).With("opinionNames", ItemAssets.Keys(EngineHost.Asset<OpinionNameTable>()))))
                .With("playerInitData", EngineHost.Asset<PlayerInitData>(d => d.With("moraleStabilitySettings", stability).With("defaultInitialRank", playerRank).With("characterInitData", characterData)
                    .With("eqRestriction", restriction).With("moneySettings", EngineHost.Asset<MoneyConfiguration>(m => m.With("initialMoney", 100).With("additionalCosts", new AdditionalCostSet()
                        .With("slaves", new AdditionalCostType().With("id", "slaves")))))))
                .With("deedsBroadcaster", Deeds).With("entityAccessLayer", Accessor).With("globalVarsWrapper", EngineHost.Asset<Vellezo.Cent.GlobalVars.GlobalVarsWrapper>()));
            EngineHost.Asset<PlayerSurrogateMaker>(m => m.With("playerCreator", playerCreator)).MakePlayerSurrogate(EngineHost.Asset<PlayerSurrogateData>(d => d
                .With("praenomen", "Titus").With("nomen", "Pullo").With("cognomen", "").With("inititalAttributes", CharacterAssets.Attributes(10))
                .With("initialSkills", CharacterAssets.Skills(10)).With("potentialSkills", CharacterAssets.Skills(20)).With("playerSelectedFeatures", new Vellezo.Cent.CharacterSuperstructure.Creation.Features.BonusFeature[0])
                .With("backstory", EngineHost.Asset<Backstory>(b => b.With("id", "plain").With("modifiers", new ModifierSet()))).With("backstoryHeldRanks", new PreviousCareerRank[0]).With("initialRank", playerRank)));

            Ranks = EngineHost.Asset<PrincipalesRankTable>(t => t.With("optio", PostRank("optio", 3)).With("signifer", PostRank("signifer", 2)).With("tesserarius", PostRank("tesserarius", 1)));
            legionaryCreator = EngineHost.Asset<LegionaryCreator>(c => c.With("trainableFinalizerFactory", trainables).With("traitsFinalizerFactory", traits)
                .With("characterInitData", characterData).With("moraleStabilitySettings", stability).With("legionaryTypicalEqRestriction", restriction).With("deedsBroadcaster", Deeds));
            var signum = EngineHost.Asset<OrnamentData>(o => o.With("basicData", ItemAssets.Basic("signum", ItemType.Ornament, 10)).With("ornamentType", EngineHost.Asset<OrnamentType>()));
            assigner = EngineHost.Asset<PrincipalisAssigner>(a => a.With("rankTable", Ranks).With("legionaryTypicalEqRestriction", restriction).With("entityAccessor", Accessor)
                .With("signiferEquipper", EngineHost.Asset<SigniferEquipper>(e => e.With("shieldForRank", ItemAssets.Shield("parma", 0)).With("ornamentForRank", signum)
                    .With("signiferRestriction", restriction).With("itemFactory", items))));
            var rate = EngineHost.Asset<PrincipalisImprovementRate>(r => r.With("progressionForImprovement", 10).With("maxProgression", 100));
            var principalisCreator = EngineHost.Asset<PrincipalisCreator>(c => c.With("ranksTable", Ranks).With("signiferEqRestriction", restriction)
                .With("improverFactory", EngineHost.Asset<PrincipalisImproverFactory>(f => f.With("bestRate", rate).With("goodRate", rate).With("mediocreRate", rate))));
            var name = ItemAssets.Keys(EngineHost.Asset<CenturyName>());
            var unit = EngineHost.Asset<MilitaryUnitInitData>(u => u.With("initDataInvariant", characterData.InitDataInvariant).With("typicalInventoryData", characterData.InventoryData)
                .With("initialMorale", characterData.InitialMorale));
            var npcs = EngineHost.Asset<NpcProductionInFormationData>(n => ItemAssets.Keys(n).With("invariantData", characterData.InitDataInvariant).With("typeFactory", characterData.CharacterTypeFactory));
            var centuryCreator = EngineHost.Asset<CenturyCreator>(c => c.With("trainableFinalizerFactory", trainables).With("legionaryCreator", legionaryCreator)
                .With("principalisCreator", principalisCreator).With("principalisAssigner", assigner).With("entityAccessLayer", Accessor)
                .With("centuryInitData", EngineHost.Asset<CenturyInitData>(d => d.With("centuryName", name).With("moraleStabilitySettings", stability).With("unitInitData", unit)
                    .With("npcProductionData", npcs).With("principalesRanks", Ranks)
                    .With("peopleGenerationSettings", EngineHost.Asset<Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.PeopleGenerationConfiguration>(g => g.With("tierSettings", new Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.AbilityTierConfiguration[0]))).With("sizeCriticalSettings", EngineHost.Asset<CenturySizeCriticalConfiguration>(s => s
                        .With("collapsingSettings", EngineHost.Asset<CenturySizeCollapsingConfiguration>()).With("reinforcementSettings", EngineHost.Asset<ReinforcementConfiguration>()))))));
            EngineHost.Asset<CenturySurrogateMaker>(m => m.With("centuryCreator", centuryCreator).With("legionaryCreator", legionaryCreator).With("principalisAssigner", assigner)
                .With("principalesRanks", Ranks).With("entityAccessor", Accessor).With("legionaryCreationConstants", EngineHost.Asset<LegionaryCreationConstants>()))
                .MakeCenturySurrogate(EngineHost.Asset<CenturySurrogateData>(d => ItemAssets.Keys(d).With("centuryName", name).With("inititalAttributes", CharacterAssets.Attributes(10))
                    .With("initialSkills", CharacterAssets.Skills(10)).With("potentialSkills", CharacterAssets.Skills(20)).With("npcProductionData", npcs).With("size", 80)
                    .With("artilleryInitial", 5).With("artilleryPotential", 20).With("engineeringInitial", 5).With("engineeringPotential", 20)
                    .With("optioData", EngineHost.Asset<OptioCandidateData>(o => o.With("attributes", CharacterAssets.Attributes(12)).With("skillsCurrent", CharacterAssets.Skills(12))
                        .With("skillsPotential", CharacterAssets.Skills(20)).With("previousRanks", new PrincipalisRank[0])))
                    .With("notableIndividualsData", new LegionarySurrogateData[0])));
        }

        private static PrincipalisRank PostRank(string id, int status) => EngineHost.Asset<PrincipalisRank>(r => ItemAssets.Keys(r).With("id", id).With("status", status));

        /// <summary>Fills a vacant post with a new man, as the person generation does.</summary>
        public void Appoint(IPrincipalisRank rank)
        {
            var man = legionaryCreator.CreateLegionary(new LegionaryRawData(new LegionaryName(new LocalizableText("Lucius"), new LocalizableText("Vorenus")),
                CharacterAssets.Attributes(10), CharacterAssets.Skills(10), CharacterAssets.Skills(20)));
            assigner.AssignNewPrincipalis(man, rank);
        }
    }
}
