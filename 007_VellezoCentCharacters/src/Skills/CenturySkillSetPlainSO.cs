/*
 * Unity asset holding artillery and engineering values set in the inspector. It exposes them
 * read-only through ICenturySkillSet, the shape the century skill set factory takes for initial
 * and potential values.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Skills
{
    [CreateAssetMenu(fileName = "Init Plain Century Skills", menuName = "Cent/Creation/Init Data/Plain Century Specific Skills")]
    public class CenturySkillSetPlainSO : ScriptableObject, ICenturySkillSet
    {
        [SerializeField]
        private int artillery;
        public int Artillery => artillery;
        [SerializeField]
        private int engineering;
        public int Engineering => engineering;

        void OnValidate()
        {
        }
    }
}
