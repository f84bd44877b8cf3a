using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Stores a wounded enemies register for later serialization and persistence
    /// </summary>
    [Serializable]
    public class WoundedEnemiesRegisterRecord : ISerializable
    {
        /// <summary>
        /// If name on wounded enemy is localizable
        /// Localizable names are translated to the game's current locale when loading the game
        /// </summary>
        private List<WoundedEnemyRecord> localizableEnemies;

        /// <summary>
        /// If name on wounded enemy is not localizable
        /// Non-Localizable names are not translated when loading the game
        /// </summary>
        private List<WoundedEnemyRecord> nonLocalizableEnemies;

        public WoundedEnemiesRegisterRecord(WoundedEnemiesRegister register)
        {
            // The enemies are split on the name flag, because the record keeps only the name
            // string and the loader rebuilds the flag from which list an enemy came from.
            var data = register.GetAsCollection();
            localizableEnemies = new List<WoundedEnemyRecord>();

            var filteredLocalizaibleEnemies = data.Where(e => e.NameContainer.IsLocKey);
            foreach (var enemy in filteredLocalizaibleEnemies)
            {
                localizableEnemies.Add(new WoundedEnemyRecord(enemy));
            }

            nonLocalizableEnemies = new List<WoundedEnemyRecord>();
            var filteredNonLocalizaibleEnemies = data.Where(e => !e.NameContainer.IsLocKey);
            foreach (var enemy in filteredNonLocalizaibleEnemies)
            {
                nonLocalizableEnemies.Add(new WoundedEnemyRecord(enemy));
            }
        }

        public WoundedEnemiesRegisterRecord(SerializationInfo info, StreamingContext context)
        {
            // The keys "loc" and "nonLoc" must match GetObjectData. Which list an enemy is in
            // decides how its name is treated after loading.
            localizableEnemies = (List<WoundedEnemyRecord>)info.GetValue("loc", typeof(List<WoundedEnemyRecord>));
            nonLocalizableEnemies = (List<WoundedEnemyRecord>)info.GetValue("nonLoc", typeof(List<WoundedEnemyRecord>));
        }

        public IReadOnlyCollection<WoundedEnemyRecord> LocalizableEnemies
        {
            get
            {
                return localizableEnemies;
            }
        }

        public IReadOnlyCollection<WoundedEnemyRecord> NonLocalizableEnemies
        {
            get
            {
                return nonLocalizableEnemies;
            }
        }

        #region ISerializable implementation
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("loc", localizableEnemies);
            info.AddValue("nonLoc", nonLocalizableEnemies);
        }
        #endregion
    }
}
