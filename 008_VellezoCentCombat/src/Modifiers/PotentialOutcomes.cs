namespace Vellezo.Cent.Combat.Modifiers
{
    /// <summary>
    /// What a difficulty allows before any roll. Immediate, AutomaticVictory and Free are other
    /// names for Sure: the outcome is won with no roll.
    /// </summary>
    public enum PotentialOutcomes
    {
        Impossible,
        Roll,
        Sure,
        Immediate = Sure,
        AutomaticVictory = Sure,
        Free = Sure
    }
}
