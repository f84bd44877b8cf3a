/*
 * Converts a saved name record into a LegionaryName. Praenomen and nomen are wrapped as
 * LocalizableText from their localization keys, while the nickname is copied as stored.
 */
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{
    internal static class LegionaryNameLoader
    {
        public static LegionaryName LoadName(LegionaryNameRecord nameRecord)
        {
            var praenomen = new LocalizableText(nameRecord.LocKeyPraenomen);
            var nomen = new LocalizableText(nameRecord.LocKeyNomen);

            return new LegionaryName(praenomen, nomen)
            {
                Nickname = nameRecord.Nickname
            };
        }
    }
}
