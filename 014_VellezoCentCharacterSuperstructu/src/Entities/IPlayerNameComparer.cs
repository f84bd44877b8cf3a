/*
 * Compares the nomen in a PlayerName with another nomen string.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public interface IPlayerNameComparer
    {
        bool IsTheSameNomen(PlayerName playerName, string otherNomen);
    }
}
