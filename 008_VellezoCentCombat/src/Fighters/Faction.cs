/*
 * Two sides of a combat: the player and the enemy.
 */
namespace Vellezo.Cent.Combat.Fighters
{
    public enum Faction
    {
        Player,
        Enemy
    }
}
