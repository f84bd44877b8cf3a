namespace Vellezo.Cent.Combat.Scripted
{
    /// <summary>
    /// An incident tried before every round of a combat.
    /// </summary>
    public interface ICombatScriptedIncident
    {
        void Attempt(IScriptedCombat combat);
    }
}
