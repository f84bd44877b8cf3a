/*
 * A file serializer for ArchivedPlayerRecord that inherits all of its behaviour from
 * GameSerializerFile.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;

namespace Vellezo.Cent.Persistence
{
    public class GameSerializerFileArchivedPlayerRecord : GameSerializerFile<ArchivedPlayerRecord>
    {
    }
}
