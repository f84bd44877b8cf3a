/*
 * Closes GameSerializerFile over SavedGame, the type that GamePersistence reads and writes.
 */
namespace Vellezo.Cent.Persistence
{
    public class GameSerializerFileSavedGame : GameSerializerFile<SavedGame>
    {
    }
}
