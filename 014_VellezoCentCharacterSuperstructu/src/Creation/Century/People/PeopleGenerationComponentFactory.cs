/*
 * Builds AbilityGeneration objects for thirteen abilities from one shared configuration's tier
 * settings. Each ability can use its own IAbilityTierQuantityFactory. The constructor points every
 * slot at a single default factory, and the setters replace slots one at a time. Each
 * MakeGeneration method passes the configuration's tiers and that ability's factory to
 * MakeAbilityGeneration, which asks the factory for one quantity per tier. Setters affect only
 * generations made after they are called, so they must run before the Make calls whose output
 * should use them.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class PeopleGenerationComponentFactory
    {
        /// <summary>
        /// The configuration is read again on every Make call, so the tier list used is the one
        /// present at call time.
        /// </summary>
        private IPeopleGenerationConfiguration mainSettings;

        /// <summary>
        /// One quantity-factory slot per ability. The field suffix matches the ability in the
        /// paired setter and Make method.
        /// </summary>
        private IAbilityTierQuantityFactory tierQuantityFactoryStr;

        private IAbilityTierQuantityFactory tierQuantityFactoryCon;

        private IAbilityTierQuantityFactory tierQuantityFactoryEdr;

        private IAbilityTierQuantityFactory tierQuantityFactoryQck;

        private IAbilityTierQuantityFactory tierQuantityFactoryCrd;

        private IAbilityTierQuantityFactory tierQuantityFactoryCha;

        private IAbilityTierQuantityFactory tierQuantityFactoryAwa;

        private IAbilityTierQuantityFactory tierQuantityFactoryInt;

        private IAbilityTierQuantityFactory tierQuantityFactoryBrv;

        private IAbilityTierQuantityFactory tierQuantityFactorySwd;

        private IAbilityTierQuantityFactory tierQuantityFactoryShd;

        private IAbilityTierQuantityFactory tierQuantityFactoryJav;

        private IAbilityTierQuantityFactory tierQuantityFactoryDsp;

        public PeopleGenerationComponentFactory(IPeopleGenerationConfiguration mainSettings)
        {
            this.mainSettings = mainSettings;

            // The chained assignment stores one AbilityTierQuantityFactory instance in all
            // thirteen fields. Until a setter replaces a slot, every ability's generation gets its
            // quantities from that same object.
            tierQuantityFactoryDsp
                = tierQuantityFactoryJav
                = tierQuantityFactoryShd
                = tierQuantityFactorySwd
                = tierQuantityFactoryBrv
                = tierQuantityFactoryInt
                = tierQuantityFactoryAwa
                = tierQuantityFactoryCha
                = tierQuantityFactoryCrd
                = tierQuantityFactoryQck
                = tierQuantityFactoryEdr
                = tierQuantityFactoryCon
                = tierQuantityFactoryStr
                = new AbilityTierQuantityFactory();
        }

        /// <summary>
        /// The setters do no null check. A null factory fails at the next matching Make call if the
        /// configuration has any tier, because MakeAbilityGeneration calls into it for each tier.
        /// </summary>
        public void SetQuantityFactoryStrength(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryStr = factory;
        }

        public void SetQuantityFactoryConstitution(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryCon = factory;
        }

        public void SetQuantityFactoryEndurance(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryEdr = factory;
        }

        public void SetQuantityFactoryQuickness(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryQck = factory;
        }

        public void SetQuantityFactoryCoordination(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryCrd = factory;
        }

        public void SetQuantityFactoryCharisma(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryCha = factory;
        }

        public void SetQuantityFactoryAwareness(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryAwa = factory;
        }

        public void SetQuantityFactoryIntellect(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryInt = factory;
        }

        public void SetQuantityFactoryBravery(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryBrv = factory;
        }

        public void SetQuantityFactorySword(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactorySwd = factory;
        }

        public void SetQuantityFactoryShield(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryShd = factory;
        }

        public void SetQuantityFactoryJavelin(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryJav = factory;
        }

        public void SetQuantityFactoryDiscipline(IAbilityTierQuantityFactory factory)
        {
            tierQuantityFactoryDsp = factory;
        }

        /// <summary>
        /// Each call builds a new tier list and a new AbilityGeneration, so repeated calls do not
        /// share the returned objects.
        /// </summary>
        public AbilityGeneration MakeGenerationStrength()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryStr);
        }

        public AbilityGeneration MakeGenerationConstitution()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryCon);
        }

        public AbilityGeneration MakeGenerationEndurance()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryEdr);
        }

        public AbilityGeneration MakeGenerationQuickness()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryQck);
        }

        public AbilityGeneration MakeGenerationCoordination()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryCrd);
        }

        public AbilityGeneration MakeGenerationCharisma()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryCha);
        }

        public AbilityGeneration MakeGenerationAwareness()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryAwa);
        }

        public AbilityGeneration MakeGenerationIntellect()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryInt);
        }

        public AbilityGeneration MakeGenerationBravery()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryBrv);
        }

        public AbilityGeneration MakeGenerationSword()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactorySwd);
        }

        public AbilityGeneration MakeGenerationShield()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryShd);
        }

        public AbilityGeneration MakeGenerationJavelin()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryJav);
        }

        public AbilityGeneration MakeGenerationDiscipline()
        {
            return MakeAbilityGeneration(mainSettings.TierSettings, tierQuantityFactoryDsp);
        }

        /// <summary>
        /// The range calculator receives the whole configuration, not only the tier list.
        /// </summary>
        public AbilityTierRangeCalculator MakeRangeCalculator()
        {
            return new AbilityTierRangeCalculator(mainSettings);
        }

        /// <summary>
        /// Sorts tiers by BaseAlterationRange.Max, largest first. OrderByDescending is stable, so
        /// ties keep their configured order. For example, maxima 5, 20 and 10 come out as 20, 10,
        /// 5. The result is a new List, so reordering it never touches the configuration.
        /// </summary>
        public IReadOnlyCollection<IAbilityTierConfiguration> MakeOrderedTiers()
        {
            return new List<IAbilityTierConfiguration>(mainSettings.TierSettings.OrderByDescending(t => t.RangeSettings.BaseAlterationRange.Max));
        }

        /// <summary>
        /// Tiers are created in the configuration's own order, not the descending order of
        /// MakeOrderedTiers. The quantity factory is given each tier's Id and QuantitySettings. An
        /// empty tier collection yields an AbilityGeneration with no tiers.
        /// </summary>
        private AbilityGeneration MakeAbilityGeneration(IReadOnlyCollection<IAbilityTierConfiguration> tierSettings, IAbilityTierQuantityFactory quantityFactory)
        {
            var tiers = new List<AbilityTier>();

            foreach (var setting in tierSettings)
            {
                var quantity = quantityFactory.MakeAbilityTierQuantity(setting.Id, setting.QuantitySettings);
                var tier = new AbilityTier(quantity, setting);
                tiers.Add(tier);
            }

            return new AbilityGeneration(tiers);
        }

    }
}
