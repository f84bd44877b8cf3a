/*
 * Editor-authored asset describing a base NPC type. It holds a localized name and description, and
 * typical attribute and skill sets that NpcMaker varies around and NpcMakerLoad uses directly. It
 * also holds the init data from which character initializers are built.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc
{
    
[CreateAssetMenu(fileName = "Npc Standard", menuName = "Cent/Creation/NonPlayer/Npc Standard")]
public class NpcStandardData : ScriptableObject, INpcStandardData
{

    [SerializeField] private LocalizableText npcName;
    [SerializeField] private LocalizableText description;
    [SerializeField] private AttributeSetPlainSO typicalAttributes;
    [SerializeField] private SkillSetPlainSO typicalSkills;

    [SerializeField] private CharacterInitData initData;

    public LocalizableText NpcName { get => npcName; }
    public LocalizableText Description { get => description; }
    public IAttributeSet TypicalAttributes { get => typicalAttributes; }
    public ISkillSet TypicalSkills { get => typicalSkills; }

    /// <summary>
    /// Builds a new factory and initializer on every call; both NPC makers call this once per
    /// character.
    /// </summary>
    public CharacterInitializer GetCharacterInitializer()
    {
        CharacterInitializerFactory factory = new CharacterInitializerFactory(initData);
        return factory.MakeInitializer();
    }

    private void OnValidate()
    {
    }
}
}
