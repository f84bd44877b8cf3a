namespace Vellezo.Cent.Combat.Modifiers
{
    /// <summary>
    /// Texts for an outcome known before any roll.
    /// </summary>
    public interface IPotentialOutcomesDescriptorSet
    {
        string GetDescriptor(PotentialOutcomes possibleOutcome, bool isShort);
    }
}
