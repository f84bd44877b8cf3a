/*
 * NPC data drawn from the century formation, which is reached through the entity accessor. The
 * formation is fetched again on every access of AlteratingData or GetStandardData, while the AI
 * settings are the asset's own field. Standard data comes from the formation's parameter factory
 * for the formation's unit.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.AI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Spawning
{
    public class StandaloneNpcDataCentury : StandaloneNpcData
    {
        [SerializeField]
        private EntityAccessor entityAccessor;
        [SerializeField]
        [Tooltip("AI settings used for the legionaries spawned using this object")]
        private AIInitData aiSettings;
        
        public override INpcAlteratingData AlteratingData => GetCenturyFormation().NpcMakerParametersFactory.NpcAlteratingData;
        public override IAIInitData AiSettings => aiSettings;

        public override INpcStandardData GetStandardData()
        {
            var formation = GetCenturyFormation();
            var standard = formation.NpcMakerParametersFactory.MakeStandardData(formation.Unit);

            // Marks the generated character as belonging to the player's unit, a step the common
            // variant does not take.
            standard.GetCharacterInitializer().BelongsToPlayerUnit = true;
            return standard;
        }

        private NpcFormation GetCenturyFormation()
        {
            return entityAccessor.GetCenturyAccessor().GetFormation();
        }

        private void OnValidate()
        {
        }
    }
}
