/*
 * Serializable snapshot of a legionary's name: the localization keys of praenomen and nomen plus
 * the nickname as plain text, so the name can be rebuilt in the current language after loading.
 * GetObjectData and the deserializing constructor must use the same three entry names.
 */
using System.Runtime.Serialization;
using Vellezo.Cent.Common.Extensions;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    [System.Serializable]
    public struct LegionaryNameRecord : ISerializable
    {
        private string locKeyPraenomen;
        private string locKeyNomen;
        private string nickname;


        public LegionaryNameRecord(LegionaryName name)
        {
            locKeyPraenomen = name.Praenomen.LocalizationKey;
            locKeyNomen = name.Nomen.LocalizationKey;
            nickname = name.Nickname;
        }


        public LegionaryNameRecord(SerializationInfo info, StreamingContext context)
        {
            locKeyPraenomen = info.GetString("praenomen");
            locKeyNomen = info.GetString("nomen");
            // Unlike GetString above, which throws when its entry is missing, the nickname is read
            // with an empty-string default that is built only when needed.
            nickname = info.GetValueOrDefault<string>("nick", new System.Lazy<string>(() => string.Empty));
        }


        public string LocKeyPraenomen => locKeyPraenomen;
        public string LocKeyNomen => locKeyNomen;
        public string Nickname => nickname;


        #region ISerializable

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("praenomen", locKeyPraenomen);
            info.AddValue("nomen", locKeyNomen);
            info.AddValue("nick", nickname);
        }

        #endregion
    }
}
