/*
 * Two read-only flags telling whether the player and enemy formations were freshly rotated.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    public interface IFreshlyRotatedProvider
    {
        bool FreshlyRotatedPlayer { get; }
        bool FreshlyRotatedEnemy { get; }
    }
}
