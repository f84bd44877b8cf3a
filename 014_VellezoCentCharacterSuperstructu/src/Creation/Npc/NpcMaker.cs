/*
 * Builds NPC Character objects from a standard-data asset plus variation settings. Attribute and
 * skill values are generated in batches of AmountToGenerate, split into individual sets by the
 * distributors, and kept in two queues. Each MakeCharacter call dequeues one set from each queue,
 * and an empty queue is refilled with a whole new batch first. The constructor fills both queues
 * up front. Every character also gets a freshly built initializer for id, avatar and factories,
 * plus an inventory built from the override data.
 */
using System.Collections;
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.Overriding;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc
{
public class NpcMaker : INpcMaker
{

    private INpcStandardData npcStandardData;
    private INpcAlteratingData npcAlteratingData;

    private IAttributeDistributor attributesDistributor;
    private ISkillDistributor skillsDistributor;

    /// <summary>
    /// Pending sets not yet handed out; the two queues are refilled independently of each other.
    /// </summary>
    private Queue<IAttributeSet> waitingAttributes;
    private Queue<ISkillSet> waitingSkills;


    public NpcMaker
    (
        INpcStandardData npcStandardData,
        INpcAlteratingData npcAlteratingData
    )
    {
        this.npcStandardData = npcStandardData;
        this.npcAlteratingData = npcAlteratingData;

        // Distributors are made once and reused for every refill.
        this.attributesDistributor = npcAlteratingData.MakeAttributeDistributor();
        this.skillsDistributor = npcAlteratingData.MakeSkillDistributor();

        this.waitingAttributes = new Queue<IAttributeSet>();
        this.waitingSkills = new Queue<ISkillSet>();

        // Both queues are filled before the first MakeCharacter call, so the first characters
        // never trigger a refill.
        RefillAttributesQueue();
        RefillSkillsQueue();
    }

    /// <summary>
    /// Calls MakeCharacter quantity times; zero or a negative quantity returns an empty list. A
    /// quantity larger than what remains in a queue makes that queue refill partway through the
    /// loop.
    /// </summary>
    public List<Character> MakeCharacters(int quantity)
    {
        List<Character> characters = new List<Character>();

        for(int i = 0; i < quantity; i++)
        {
            characters.Add(MakeCharacter());
        }

        return characters;
    }



    public Character MakeCharacter()
    {

        // A new initializer is fetched for every character, and its IdMaker supplies this
        // character's id.
        CharacterInitializer initializer = npcStandardData.GetCharacterInitializer();

        CharacterBasicData characterBasicData = new CharacterBasicData(    
            initializer.IdMaker.MakeCharacterId(),  
            new CharacterName(npcStandardData.NpcName), 
            initializer.Avatar
        );
        characterBasicData.BelongsToPlayerUnit = initializer.BelongsToPlayerUnit;
        characterBasicData.Description = npcStandardData.Description;

        // Attributes and skills come from separate queues, so each is refilled on its own
        // schedule.
        IAttributeSet attributes = RetrieveAttributes();
        ISkillSet skills = RetrieveSkills();
        CharacterStatsData charStatsData = new CharacterStatsData(attributes, skills, initializer.NonAbilityStatFactory);
        CharInventory inventory = ProduceInventory(initializer.InventoryBuilder);

        Character character = new Character(characterBasicData, charStatsData, inventory, initializer.CharacterTypeFactory);

        return character;
    }




    /// <summary>
    /// Generates AmountToGenerate candidates around the typical attributes, splits them into sets
    /// and appends them to the queue.
    /// </summary>
    private void RefillAttributesQueue()
    {
        AttributesGenerator attributesGenerator = new AttributesGenerator(npcAlteratingData.AttributesGeneratorData);
        AttributeValuesContainer attributesContainer = attributesGenerator.GenerateAttributes(npcStandardData.TypicalAttributes, npcAlteratingData.AmountToGenerate);
        List<IAttributeSet> attributeSets = attributesDistributor.DistributeValues(attributesContainer);
        foreach(IAttributeSet attributes in attributeSets)
        {
            waitingAttributes.Enqueue(attributes);
        }    
    }

    private void RefillSkillsQueue()
    {
        SkillsGenerator skillsGenerator = new SkillsGenerator(npcAlteratingData.SkillsGeneratorData);
        SkillValuesContainer skillsContainer = skillsGenerator.GenerateSkills(npcStandardData.TypicalSkills, npcAlteratingData.AmountToGenerate);
        List<ISkillSet> skillSets = skillsDistributor.DistributeValues(skillsContainer);
        foreach(ISkillSet skills in skillSets)
        {
            waitingSkills.Enqueue(skills);
        }
    }


    /// <summary>
    /// Refills only when the queue is empty. If a refill yields no sets, Dequeue throws
    /// InvalidOperationException.
    /// </summary>
    private IAttributeSet RetrieveAttributes()
    {
        if(waitingAttributes.Count == 0)
        {
            RefillAttributesQueue();
        }
        return waitingAttributes.Dequeue();
    }

    private ISkillSet RetrieveSkills()
    {
        if(waitingSkills.Count == 0)
        {
            RefillSkillsQueue();
        }
        return waitingSkills.Dequeue();
    }



    /// <summary>
    /// Override data is produced anew on each call, so each NPC's inventory is built from its own
    /// init data.
    /// </summary>
    private CharInventory ProduceInventory(IInventoryBuilder inventoryBuilder)
    {
        IInventoryInitData initData = new InventoryOverrideProducer(npcAlteratingData.InventoryOverrideData).ProduceOverridingData();
        return inventoryBuilder.MakeInventory(initData);
    }
}
}
