using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Stores an enemy for later serialization and persistence
    /// </summary>
    [Serializable]
    public class WoundedEnemyRecord : ISerializable
    {
        private long enemyId;
        private int valorGained;
        private float healthPercentageDamage;
        private bool isKilled;
        private string nameIdentifier;

        public WoundedEnemyRecord(WoundedEnemy enemy)
        {
            this.enemyId = enemy.EnemyId;
            this.valorGained = enemy.ValorGained;
            this.healthPercentageDamage = enemy.HealthPercentageDamage;
            this.isKilled = enemy.IsKilled;
            // Stores only the name string. The localizable flag is kept through the list the
            // register record puts this entry in.
            this.nameIdentifier = enemy.NameContainer.NameIdentifier;
        }

        public WoundedEnemyRecord(SerializationInfo info, StreamingContext context)
        {
            // Every key must match GetObjectData, or saved games will fail to deserialize.
            enemyId = info.GetInt64("id");
            valorGained = info.GetInt32("valorGained");
            healthPercentageDamage = info.GetSingle("healthDamagePerc");
            isKilled = info.GetBoolean("killed");
            nameIdentifier = info.GetString("name");
        }

        /// <summary>
        /// Id to the enemy, it is unique and can be mapped to any wounded enemy memento
        /// </summary>
        public long EnemyId
        {
            get
            {
                return enemyId;
            }
        }

        /// <summary>
        /// Amount of valok (badges won) the player or legionary has won by wounding or killing the enemy
        /// </summary>
        public int ValorGained
        {
            get
            {
                return valorGained;
            }
        }

        /// <summary>
        /// Total damage, in percent of total health, done to the enemy
        /// </summary>
        public float HealthPercentageDamage
        {
            get
            {
                return healthPercentageDamage;
            }
        }

        /// <summary>
        /// If the enemy was killed by the party
        /// </summary>
        public bool IsKilled
        {
            get
            {
                return isKilled;
            }
        }

        /// <summary>
        /// Character name of the enemy
        /// </summary>
        public string NameIdentifier
        {
            get
            {
                return nameIdentifier;
            }
        }

        #region ISerializable implementation
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("id", enemyId);
            info.AddValue("valorGained", valorGained);
            info.AddValue("healthDamagePerc", healthPercentageDamage);
            info.AddValue("killed", isKilled);
            info.AddValue("name", nameIdentifier);
        }
        #endregion
    }
}
