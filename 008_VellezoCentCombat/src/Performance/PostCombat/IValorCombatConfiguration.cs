using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    /// <summary>
    /// What an opponent is worth in Valor: its skill, attributes, equipment and ground.
    /// </summary>
    public interface IValorCombatConfiguration
    {
        IReadOnlyCollection<ValorBonus> SkillBonuses { get; }
        IValorAttributeConfiguration AttributeSettings { get; }
        IReadOnlyCollection<ValorBonus> EquipmentBonuses { get; }
        int PercentageBySlope { get; }
    }
}
