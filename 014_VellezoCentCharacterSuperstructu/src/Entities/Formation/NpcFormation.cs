/*
 * Pairs a MilitaryUnit with a FormationNpcParamFactory. The factory is created in the constructor
 * from the NPC production data, so each formation owns its own factory instance.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    // This is immutable.
    public class NpcFormation
    {
        private readonly MilitaryUnit unit;
        private readonly FormationNpcParamFactory npcMakerParametersFactory;

        public NpcFormation(MilitaryUnit unit, INpcProductionInFormationData npcProductionData)
        {
            this.unit = unit;
            this.npcMakerParametersFactory = new FormationNpcParamFactory(npcProductionData);
        }

        public MilitaryUnit Unit => this.unit;

        public FormationNpcParamFactory NpcMakerParametersFactory => this.npcMakerParametersFactory;
    }
}
