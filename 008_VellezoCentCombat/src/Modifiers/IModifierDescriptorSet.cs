namespace Vellezo.Cent.Combat.Modifiers
{
    /// <summary>
    /// Display names of the modifiers, by descriptor id.
    /// </summary>
    public interface IModifierDescriptorSet
    {
        string GetDescriptor(string descriptorId);
    }
}
