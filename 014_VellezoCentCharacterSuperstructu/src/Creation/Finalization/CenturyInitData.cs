using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// Initialization settings for a new Century
    /// </summary>
    public class CenturyInitData : ScriptableObject, ICenturyInitData
    {
        /// <summary>
        /// Initial unit name
        /// </summary>
        [SerializeField]
        private CenturyName centuryName;

        /// <summary>
        /// Stability settings for this Century's Morale
        /// </summary>
        [SerializeField]
        private StabilityConfiguration moraleStabilitySettings;

        /// <summary>
        /// Initial member's attributes, skills, etc
        /// </summary>
        [Tooltip("The equivalent for units of CharacterInitDataFactory")]
        [SerializeField]
        private MilitaryUnitInitData unitInitData;

        /// <summary>
        /// Generation data to allow Temporary legionarii to temporarily join the Century
        /// </summary>
        [Tooltip("Data used to produce temporary (unnamed and non-notable) NPC legionaries from the century")]
        [SerializeField]
        private NpcProductionInFormationData npcProductionData;

        /// <summary>
        /// People Generation Settings
        /// </summary>
        [Tooltip("Configuration data used to produce Century People")]
        [SerializeField]
        private PeopleGenerationConfiguration peopleGenerationSettings;

        /// <summary>
        /// All unique principalis ranks
        /// </summary>
        [SerializeField]
        private PrincipalesRankTable principalesRanks;

        /// <summary>
        /// The danger/warning boundaries associated with being close to death
        /// </summary>
        [SerializeField]
        private CenturySizeCriticalConfiguration sizeCriticalSettings;

        //Properties ------------------------------------------------------------

        public CenturyName CenturyName
        {
            get
            {
                return centuryName;
            }
        }
        public IStabilityConfiguration MoraleStabilitySettings
        {
            get
            {
                return moraleStabilitySettings;
            }
        }
        public IMilitaryUnitInitData UnitInitData
        {
            get
            {
                return unitInitData;
            }
        }
        public INpcProductionInFormationData NpcProductionData
        {
            get
            {
                return npcProductionData;
            }
        }
        public IPeopleGenerationConfiguration PeopleGenerationSettings
        {
            get
            {
                return peopleGenerationSettings;
            }
        }
        public PrincipalesRankTable PrincipalesRanks
        {
            get
            {
                return principalesRanks;
            }
        }
        public ICenturySizeCriticalConfiguration SizeCriticalSettings
        {
            get
            {
                return sizeCriticalSettings;
            }
        }

#if UNITY_EDITOR
        private void OnValidate()
        {
        }
#endif
    }
}
