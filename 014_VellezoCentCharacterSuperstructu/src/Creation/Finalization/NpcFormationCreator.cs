/*
 * Builds an NpcFormation from formation init data and an initializer factory, keeping no fields of
 * its own. The formation's typical attributes and skills become stats, and the initializer adds
 * portrayal and equipment to form a MilitaryUnit. That unit is then paired with the formation's
 * NPC production data.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    public class NpcFormationCreator : ScriptableObject
    {
        /// <summary>
        /// Makes a stateless formation
        /// </summary>
        public NpcFormation MakeFormation(INpcFormationInitData formationInitData, IMilitaryUnitInitializerFactory initializerFactory)
        {
            //Misc
            var initData = initializerFactory.MakeInitializer();
            // MakeInitializer is called once per formation. Its result feeds the non-ability stats
            // here and the portrayal and equipment below.
            var rawData = new CharacterStatsData(formationInitData.TypicalAttributes, formationInitData.TypicalSkills, initData.NonAbilityStatFactory);

            var unit = new MilitaryUnit(new MilitaryUnitBasicData(
                    formationInitData.FormationName,
                    formationInitData.Description,
                    initData.Portrayal),
                rawData,
                initData.Equipment);

            var res = new NpcFormation(unit, formationInitData.NpcProductionData);

            return res;
        }
    }
}
