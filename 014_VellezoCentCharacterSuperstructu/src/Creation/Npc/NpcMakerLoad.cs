/*
 * Rebuilds a Character from standard data taken from a load, without any random variation.
 * Attributes and skills wrap the stored typical values directly, and the inventory comes from the
 * builder's parameterless MakeInventory rather than override data. Otherwise it follows the same
 * construction order as NpcMaker.MakeCharacter.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.Overriding;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities;
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc
{
public class NpcMakerLoad : INpcMaker
{

    private INpcStandardData npcStandardDataFromLoad;

    public NpcMakerLoad(INpcStandardData npcStandardDataFromLoad)
    {
        this.npcStandardDataFromLoad = npcStandardDataFromLoad;
    }

    public Character MakeCharacter()
    {
        // A fresh initializer is built per call; the character id comes from its IdMaker.
        CharacterInitializer initializer = npcStandardDataFromLoad.GetCharacterInitializer();

        CharacterBasicData characterBasicData = new CharacterBasicData(    
            initializer.IdMaker.MakeCharacterId(),  
            new CharacterName(npcStandardDataFromLoad.NpcName), 
            initializer.Avatar
        );
        characterBasicData.BelongsToPlayerUnit = initializer.BelongsToPlayerUnit;
        characterBasicData.Description = npcStandardDataFromLoad.Description;

        // The loaded typical values are used as they are; no generator, distributor or queue is
        // involved.
        IAttributeSet attributes = new AttributeSetPlain(npcStandardDataFromLoad.TypicalAttributes);
        ISkillSet skills = new SkillSetPlain(npcStandardDataFromLoad.TypicalSkills);
        CharacterStatsData charStatsData = new CharacterStatsData(attributes, skills, initializer.NonAbilityStatFactory);
        // No override data is passed, unlike NpcMaker, which builds init data first.
        CharInventory inventory = initializer.InventoryBuilder.MakeInventory();

        Character character = new Character(characterBasicData, charStatsData, inventory, initializer.CharacterTypeFactory);

        return character;
    }




}
}
