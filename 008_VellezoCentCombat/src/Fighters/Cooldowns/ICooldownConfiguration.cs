/*
 * Integer cooldown settings for four actions: intimidate, prepare attack, recoup focus and trick.
 */
namespace Vellezo.Cent.Combat.Fighters.Cooldowns
{
    public interface ICooldownConfiguration
    {
        int Intimidate { get; }
        int PrepareAttack { get; }
        int RecoupFocus { get; }
        int Trick { get; }
    }
}
