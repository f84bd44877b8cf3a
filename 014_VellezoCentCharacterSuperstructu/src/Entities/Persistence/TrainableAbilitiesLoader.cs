using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Items.Weapons.Natural;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{

    /// <summary>
    /// LevelableAbilitiesLoader contains the asset containing the ability progression definitions and the construction logic
    /// that depends on the asset's characteristics.
    /// </summary>
    public class LevelableAbilitiesLoader : ScriptableObject
    {
        //essentially constants
        [SerializeField] private AbilitiesProgressionData progressionData;

        //settings
        [SerializeField] private SkillsRelativeToShortSword secondarySkillsData;

        //sub-objects
        [System.NonSerialized] private LevelableAbilitiesMaker abilitiesMaker;

        /// <summary>
        /// Generates TrainableEntity data from provided save data. Allows the player to train their character with experience points.
        /// </summary>
        /// <param name="attributeRecords"></param>
        /// <param name="skillRecords"></param>
        /// <returns></returns>
        public TrainableEntity MakeTrainableEntity(LevelableAttributeRecordSet attributeRecords, LevelableSkillRecordSet skillRecords)
        {
            // Both makers read the non-serialized abilitiesMaker, which is only built in OnEnable,
            // so this must not be called on an instance whose OnEnable has not yet run.
            IAttributeSetLevelable abilities = abilitiesMaker.MakeAttributes(attributeRecords);
            ISkillSetLevelable skills = abilitiesMaker.MakeSkills(skillRecords);
            // Saved records carry raw XP, so each skill is forced to recompute its level from that
            // XP before the entity is handed out; otherwise levels would not match the loaded XP.
            XpCheckSkills(skills);
            return new TrainableEntity(abilities, skills);
        }

        public ICenturySkillSetLevelable MakeCenturySkills(LevelableCenturySkillRecordSet centurySkillRecords)
        {
            // Century skills get the same XP-to-level check as the personal skills, but through
            // the overload that covers artillery and engineering only.
            ICenturySkillSetLevelable centurySkills = abilitiesMaker.MakeCenturySkills(centurySkillRecords);
            XpCheckSkills(centurySkills);
            return centurySkills;
        }

        /// <summary>
        /// Only the four listed skills are rechecked; a skill added to ISkillSetLevelable must also
        /// be added here or its level will not follow its loaded XP.
        /// </summary>
        private void XpCheckSkills(ISkillSetLevelable skills)
        {
            skills.LevelableShortSword.ForceCheckXpForLevel();
            skills.LevelableShield.ForceCheckXpForLevel();
            skills.LevelableJavelin.ForceCheckXpForLevel();
            skills.LevelableDiscipline.ForceCheckXpForLevel();
        }

        private void XpCheckSkills(ICenturySkillSetLevelable skills)
        {
            skills.LevelableArtillery.ForceCheckXpForLevel();
            skills.LevelableEngineering.ForceCheckXpForLevel();
        }

        /// <summary>
        /// abilitiesMaker is NonSerialized, so it is rebuilt each time the asset is enabled from
        /// the serialized progression and secondary-skill data.
        /// </summary>
        private void OnEnable()
        {
            ISecondarySkillCalculator secSkillCalculator = new LegionarySecondarySkillCalculator(secondarySkillsData);
            abilitiesMaker = new LevelableAbilitiesMaker(progressionData, secSkillCalculator);
        }

        private void OnValidate()
        {
        }
    }


    /// <summary>
    /// OpinionSetLoader contains the progression definition used for Player opinions.
    /// 
    /// It also contains construction logic that depends on the types defined there.
    /// </summary>
    public class OpinionSetLoader : ScriptableObject
    {
        [SerializeField] private Levelable.ProgressionTable progression;
        [SerializeField] private OpinionNameTable opinionNames;
        [System.NonSerialized] private OpinionSetFactory opinionsFactory;


        /// <summary>
        /// Generates opinion set data with provided save data.
        /// </summary>
        /// <param name="opinionRecords"></param>
        /// <returns></returns>
        public OpinionSet MakeOpinions(OpinionSetRecord opinionRecords)
        {
            // Opinions are rebuilt from raw XP, so Caesar and Troop are forced to recompute their
            // level; a new opinion needs its own check here.
            OpinionSet opinions = opinionsFactory.MakeOpinionSet(opinionRecords);
            opinions.Caesar.ForceCheckXpForLevel();
            opinions.Troop.ForceCheckXpForLevel();
            return opinions;
        }

        private void OnEnable()
        {
            // The factory is NonSerialized and is rebuilt from the serialized table and names each
            // time the asset is enabled.
            opinionsFactory = new OpinionSetFactory(progression, opinionNames);
        }

        private void OnValidate()
        {
        }
    }
}
