/*
 * Two read-only flags saying whether the player side and the enemy side can throw.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    public interface ICanThrowProvider
    {
        bool PlayerCanThrow { get; }
        bool EnemyCanThrow { get; }
    }
}
