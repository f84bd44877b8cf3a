namespace Vellezo.Cent.Combat.RangedHit
{
    /// <summary>
    /// A range class and the skill modifier it gives for bypassing armour.
    /// </summary>
    public interface IDistanceDifficulty
    {
        int Range { get; }
        int BypassSkillModifier { get; }
    }
}
