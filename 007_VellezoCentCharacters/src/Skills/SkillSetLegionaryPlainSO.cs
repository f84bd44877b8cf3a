/*
 * Unity asset holding four legionary skill values set in the inspector and read through
 * IReadableLegionarySkillSet. That is the interface SkillSetLevelableFactory takes for the initial
 * and potential values of a new skill set.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Skills
{
    [CreateAssetMenu(fileName = "Init Plain Legionary Skills", menuName = "Cent/Creation/Init Data/Plain Legionary Skills")]
    public class SkillSetLegionaryPlainSO : ScriptableObject, IReadableLegionarySkillSet
    {
        [SerializeField]
        int shortSword;
        [SerializeField]
        int shield;
        [SerializeField]
        int javelin;
        [SerializeField]
        int discipline;

        public int ShortSword => shortSword;
        public int Shield => shield;
        public int Javelin => javelin;
        public int Discipline => discipline;

        private void OnValidate()
        {
        }
    }
}
