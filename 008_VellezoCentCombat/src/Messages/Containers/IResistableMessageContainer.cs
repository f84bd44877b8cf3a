namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// Texts of an action its victim can resist, and of the roll that overcomes the resistance.
    /// </summary>
    public interface IResistableMessageContainer
    {
        CombatMessageTemplate Resisted { get; }
        CombatMessageTemplate ResistanceOvercome { get; }
        string LogOvercomeResRoll { get; }
        string OvercomeResRollTitle { get; }
        string OvercomeResModifierTitle { get; }
    }
}
