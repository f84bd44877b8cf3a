/*
 * Unity asset holding the serialized settings and shared components that person generation needs.
 * The Make methods build a new helper on each call from those settings or from accessors fetched
 * through the entity accessor, while the Get methods return the same serialized instances every
 * time. Initial skill producers are chosen per legion, with a fallback default.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Localization.Names;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class PersonGenerationHelpersFactory : ScriptableObject
    {
        [SerializeField]
        private AdviceConfiguration adviceSettings;

        [Header("Legionary Creation")]
        [SerializeField]
        private LegionaryCreationConstants legionaryCreationConstants;

        [SerializeField]
        private NameListAccessor accessorPraenomina;
        [SerializeField]
        private NameListAccessor accessorNomina;

        [SerializeField]
        private LegionaryCreator legionaryCreator;

        [SerializeField]
        private PrincipalisAssigner principalisAssigner;

        [SerializeField]
        [Tooltip("The generation of the initial (before any turn is applied) Current Skill values of a newly generated person by legion")]
        private List<PersonInitialSkillsByLegion> initialSkillsByLegion;

        [SerializeField]
        [Tooltip("The skill producer used when there is no correspondence for PersonInitialSkillsByLegion")]
        private PersonGenerationInitialSkillsProducer defaultInitialSkillsProducer;

        [SerializeField]
        private EntityAccessor entityAccessor;

        /// <summary>
        /// A new calculator is built per call, all sharing the same serialized adviceSettings.
        /// </summary>
        public AdviceCalculator MakeAdviceCalculator()
        {
            return new AdviceCalculator(adviceSettings);
        }

        public LegionaryNamePicker MakeNamePicker()
        {
            // The player accessor is fetched from the entity accessor at call time, not cached in
            // this asset.
            return new LegionaryNamePicker(entityAccessor.GetPlayerAccessor(), accessorPraenomina, accessorNomina);
        }

        public IPlayerNameComparer MakePlayerNameComparer()
        {
            return new PlayerNameComparer(legionaryCreationConstants.NomenPlayerLetters);
        }

        public ILegionaryNameComparer MakeLegionaryNameComparer()
        {
            // The century's current and fallen people are read when the comparer is made, so the
            // comparer is built from the century state at that moment.
            CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor();

            return new LegionaryNameComparer(centuryAccessor.GetCenturyPeople(), centuryAccessor.GetFallenPeople());
        }

        /// <summary>
        /// Returns the serialized instance itself, shared by every caller, not a new creator.
        /// </summary>
        public LegionaryCreator GetLegionaryCreator()
        {
            return legionaryCreator;
        }

        public PrincipalisAssigner GetPrincipalisAssigner()
        {
            return principalisAssigner;
        }

        /// <summary>
        /// Picks the first entry whose LegionNameLocKey equals legionLocKey under C# string ==, an
        /// ordinal, case-sensitive comparison. With duplicate keys the earlier list entry wins;
        /// with no match, including a null key against non-null entries,
        /// defaultInitialSkillsProducer is returned.
        /// </summary>
        public IPersonGenerationInitialSkillsProducer GetInitialSkillProducer(string legionLocKey)
        {
            PersonInitialSkillsByLegion producer = initialSkillsByLegion.FirstOrDefault(isbl => isbl.LegionNameLocKey == legionLocKey);

            if (producer == null)
            {
                return defaultInitialSkillsProducer;
            }

            return producer.InitialSkillsProducer;
        }

        void OnValidate()
        {
        }
    }
}
