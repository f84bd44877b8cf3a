namespace Vellezo.Cent.Combat.Formation.Throws
{
    /// <summary>
    /// Volley modifiers, difficulties and damage factors of the opening hail.
    /// </summary>
    public interface IHailConfiguration
    {
        int HigherSkill { get; }
        int ThrowInitiative { get; }
        int WrongTiming { get; }
        int AimSpoiled { get; }
        int LooseTarget { get; }
        int OnTargetDifficulty { get; }
        int LeaderAdvanceDivisor { get; }
        int FullDamageMultiplier { get; }
        int PartialDamageDivisor { get; }
        IIndividualThrowConfiguration IndividualThrowSettings { get; }
    }
}
