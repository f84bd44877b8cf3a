namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    /// <summary>
    /// What a check reads from whoever is tested: a character or the century.
    /// </summary>
    public interface ITesteeReaderWrapper
    {
        string ReadableName { get; }
        int AbilityValue(string abilityId);
        int FatigueModifier();
        int MoraleModifier();
    }
}
