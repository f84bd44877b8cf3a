/*
 * Creates single levelable attributes and skills, each built around a LevelableController made
 * against the matching progression table. Attributes use the attribute table and mental attributes
 * the mental table, yet both become a LevelableAttribute; skills use the skill table. Every kind
 * has a fresh overload that takes plain numbers and a restore overload that takes a saved record,
 * and both send controller creation to LevelableControllerFactory.
 */
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Levelable.Records;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.Characters.Abilities {
    public class LevelableAbilityFactory {
        private IAbilitiesProgressionData progressionData;

        public LevelableAbilityFactory(IAbilitiesProgressionData abilitiesProgressionData) {
            progressionData = abilitiesProgressionData;
        }

        #region Make ILevelableAttribute

        /// <summary>
        /// The base value both seeds the controller and is stored on the attribute, so the two
        /// start from the same number.
        /// </summary>
        public ILevelableAttribute MakeLevelableAttribute(int baseValue) {
            var controller = MakeLevelableController(progressionData.AttributeTable, baseValue);
            return new LevelableAttribute(baseValue, controller);
        }

        /// <summary>
        /// Base value and controller state are read from separate parts of the record, so each is
        /// restored as saved instead of the controller being reseeded from the base.
        /// </summary>
        public ILevelableAttribute MakeLevelableAttribute(LevelableAttributeRecord attrRecord) {
            var controller = MakeLevelableController(progressionData.AttributeTable, attrRecord.StatRecord);
            return new LevelableAttribute(attrRecord.BaseValue, controller);
        }

		public ILevelableAttribute MakeLevelableMentalAttribute(int baseValue) {
            var controller = MakeLevelableController(progressionData.MentalAttributeTable, baseValue);
            return new LevelableAttribute(baseValue, controller);
		}

        public ILevelableAttribute MakeLevelableMentalAttribute(LevelableAttributeRecord attrRecord) {
            var controller = MakeLevelableController(progressionData.MentalAttributeTable, attrRecord.StatRecord);
            return new LevelableAttribute(attrRecord.BaseValue, controller);
        }
        #endregion

        #region Make ILevelableSkill

		/// <summary>
		/// The initial value seeds only the controller; the potential is stored only on the skill.
		/// </summary>
		public ILevelableSkill MakeLevelableSkill(int initialValue, int potential) {
            var controller = MakeLevelableController(progressionData.SkillTable, initialValue);
            return new LevelableSkill(potential, controller);
		}

        /// <summary>
        /// Uses the record's StatCurrent for the controller and PotentialValue for the skill, the
        /// same split as the fresh overload.
        /// </summary>
        public ILevelableSkill MakeLevelableSkill(LevelableSkillRecord skillRecord) {
            var controller = MakeLevelableController(progressionData.SkillTable, skillRecord.StatCurrent);
            return new LevelableSkill(skillRecord.PotentialValue, controller);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Thin wrappers, so the public methods only choose which table to pass.
        /// </summary>
        private LevelableController MakeLevelableController(IProgressionTable progressionTable, int initialValue) {
            return LevelableControllerFactory.MakeLevelableController(progressionTable, initialValue);
        }

        private LevelableController MakeLevelableController(IProgressionTable progressionTable, LevelableStatRecord statRecord) {
            return LevelableControllerFactory.MakeLevelableController(progressionTable, statRecord);
        }
        #endregion
    }
}
