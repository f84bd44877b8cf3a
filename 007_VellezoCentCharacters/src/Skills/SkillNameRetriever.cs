/*
 * Unity asset that turns each skill into a display name. It takes the skill's code from the
 * assigned SkillCodeSet and passes it to AbilityNameRetriever.GetTranslatedName. Both references
 * are set in the inspector and read on every call, so an unassigned one throws
 * NullReferenceException only when a name is requested.
 */
using Vellezo.Cent.Characters.Abilities;
using UnityEngine;

namespace Vellezo.Cent.Characters.Skills
{
    public class SkillNameRetriever : ScriptableObject
    {
        [SerializeField]
        SkillCodeSet skillCodes;
        [SerializeField]
        AbilityNameRetriever nameRetriever;

        public string GetSword() => nameRetriever.GetTranslatedName(skillCodes.Sword);
        public string GetShield() => nameRetriever.GetTranslatedName(skillCodes.Shield);
        public string GetJavelin() => nameRetriever.GetTranslatedName(skillCodes.Javelin);
        public string GetDiscipline() => nameRetriever.GetTranslatedName(skillCodes.Discipline);
        public string GetArtillery() => nameRetriever.GetTranslatedName(skillCodes.Artillery);
        public string GetEngineering() => nameRetriever.GetTranslatedName(skillCodes.Engineering);

        private void OnValidate()
        {
        }
    }
}
