/*
 * Unity asset holding one inspector-set code string for each of six skills, exposed read-only.
 * SkillNameRetriever passes these codes to AbilityNameRetriever to get translated skill names.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Skills
{
    public class SkillCodeSet : ScriptableObject
    {
        [SerializeField]
        string sword;
        [SerializeField]
        string shield;
        [SerializeField]
        string javelin;
        [SerializeField]
        string discipline;
        [SerializeField]
        string artillery;
        [SerializeField]
        string engineering;

        public string Sword => sword;
        public string Shield => shield;
        public string Javelin => javelin;
        public string Discipline => discipline;
        public string Artillery => artillery;
        public string Engineering => engineering;

        private void OnValidate()
        {
        }
    }
}
