/*
 * ScriptableObject asset holding the fixed starting values of the player's first century. These
 * are the name, the legion and candidate cohorts, the unit size, five attribute values, initial
 * and potential values for six skills, and the skill descriptions. Every property only returns its
 * serialized field, and CenturySummaryFactory reads them to build the summary model and
 * controller.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
    using Vellezo.Cent.Localization;
    using System.Collections.Generic;
    using UnityEngine;

    public class FirstCenturyData : ScriptableObject, IFirstCenturyData
    {
        [SerializeField]    private CenturyName centuryName;

        [Header("Affiliation")]
        [SerializeField]    private LocalizableText legion;
        /// <summary>
        /// The first entry becomes the initial cohort in CenturySummaryFactory, which throws if the
        /// array is empty. The whole list is later offered to the controller's random pick.
        /// </summary>
        [SerializeField]    private LocalizableText[] possibleCohorts;

        [Header("Quantity")]
        [SerializeField]    private int unitSize;

        [Header("Attributes")]
        [SerializeField]    private int physicalAttribute;
        [SerializeField]    private int charisma;
        [SerializeField]    private int intellect;
        [SerializeField]    private int awareness;
        [SerializeField]    private int bravery;

        [Header("Skills - initial")]
        [SerializeField]    private int shortSword;
        [SerializeField]    private int shield;
        [SerializeField]    private int javelin;
        [SerializeField]    private int discipline;
        [SerializeField]    private int engineering;
        [SerializeField]    private int artillery;

        [Header("Skills - potential")]
        [SerializeField]    private int potentialShortSword;
        [SerializeField]    private int potentialShield;
        [SerializeField]    private int potentialJavelin;
        [SerializeField]    private int potentialDiscipline;
        [SerializeField]    private int potentialEngineering;
        [SerializeField]    private int potentialArtillery;

        [Header("Skills - initial description")]
        [SerializeField]    private InitialSkillsDescription skillDescriptions;

        public CenturyName CenturyName => this.centuryName;
        public int UnitSize => this.unitSize;
        public int PhysicalAttribute => this.physicalAttribute;
        public int Charisma => this.charisma;
        public int Intellect => this.intellect;
        public int Awareness => this.awareness;
        public int Bravery => this.bravery;
        public int ShortSword => this.shortSword;
        public int Shield => this.shield;
        public int Javelin => this.javelin;
        public int Discipline => this.discipline;
        public int Engineering => this.engineering;
        public int Artillery => this.artillery;
        public int PotentialShortSword => this.potentialShortSword;
        public int PotentialShield => this.potentialShield;
        public int PotentialJavelin => this.potentialJavelin;
        public int PotentialDiscipline => this.potentialDiscipline;
        public int PotentialEngineering => this.potentialEngineering;
        public int PotentialArtillery => this.potentialArtillery;
        public IInitialSkillsDescription SkillDescriptions => this.skillDescriptions;
        public LocalizableText Legion => this.legion;
        /// <summary>
        /// The array is returned as IEnumerable, so through this property callers can enumerate it
        /// but not index or resize it.
        /// </summary>
        public IEnumerable<LocalizableText> PossibleCohorts => this.possibleCohorts;

        private void OnValidate()
        {
        }
    }
}
