/*
 * None, or one of two reach-superiority denials, the second exempt in confined space.
 */
namespace Vellezo.Cent.Combat.Fighters.Effects
{
    public enum ReachSuperiorityDenialType
    {
        None,
        SuperiorityDenied,
        ConfinedExemptSuperiorityDenied
    }
}
