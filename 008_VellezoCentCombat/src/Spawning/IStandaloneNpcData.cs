using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.Combat.AI;

namespace Vellezo.Cent.Combat.Spawning
{
    /// <summary>
    /// The data a non-player character is made from for a combat.
    /// </summary>
    public interface IStandaloneNpcData
    {
        INpcAlteratingData AlteratingData { get; }
        IAIInitData AiSettings { get; }

        INpcStandardData GetStandardData();
    }
}
