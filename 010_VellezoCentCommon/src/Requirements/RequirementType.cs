/*
 * Comparison kind for a requirement: at least, at most, or equal.
 */
namespace Vellezo.Cent.Common.Requirements
{
    public enum RequirementType
    {
        AtLeast,
        AtMost,
        Equal
    }
}
