/*
 * Unity asset that stores one ValueGeneratorData reference per skill for generating non-player
 * skills. It is filled in through the inspector. Unlike the attribute counterpart, its properties
 * also have setters, so code can swap a skill's generator data at runtime. In the editor, changes
 * made to an asset during play mode persist after play mode ends. A slot left null makes that
 * skill come out as its average value.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    /// <summary>
    /// Adds this asset type to the editor's Create menu.
    /// </summary>
    [CreateAssetMenu(fileName = "Skills Generator", menuName = "Cent/Creation/NonPlayer/Skills Generator")]
    public class SkillsGeneratorData : ScriptableObject, ISkillsGeneratorData
    {
        /// <summary>
        /// Serialized so it can be assigned in the inspector; null means the skill gets no spread
        /// around the average.
        /// </summary>
        [SerializeField]
        private ValueGeneratorData axeMaceGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData longSwordGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData polearmGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData shortSwordGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData unarmedGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData shieldGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData javelinGeneratorData = null;

        [SerializeField]
        private ValueGeneratorData disciplineGeneratorData = null;

        /// <summary>
        /// A new assignment takes effect in the next GenerateSkills call, because each call builds
        /// a fresh factory cache.
        /// </summary>
        public ValueGeneratorData AxeMaceGeneratorData { get => axeMaceGeneratorData; set => axeMaceGeneratorData = value; }
        public ValueGeneratorData LongSwordGeneratorData { get => longSwordGeneratorData; set => longSwordGeneratorData = value; }
        public ValueGeneratorData PolearmGeneratorData { get => polearmGeneratorData; set => polearmGeneratorData = value; }
        public ValueGeneratorData ShortSwordGeneratorData { get => shortSwordGeneratorData; set => shortSwordGeneratorData = value; }
        public ValueGeneratorData UnarmedGeneratorData { get => unarmedGeneratorData; set => unarmedGeneratorData = value; }
        public ValueGeneratorData ShieldGeneratorData { get => shieldGeneratorData; set => shieldGeneratorData = value; }
        public ValueGeneratorData JavelinGeneratorData { get => javelinGeneratorData; set => javelinGeneratorData = value; }
        public ValueGeneratorData DisciplineGeneratorData { get => disciplineGeneratorData; set => disciplineGeneratorData = value; }
    }
}
