using Vellezo.Cent.Characters;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Informations about an enemy the player has wounded or killed for the game statistics
    /// </summary>
    public class WoundedEnemy
    {
        private long enemyId;

        /// <summary>
        /// Amount of valok (badges won) the player or legionary has won by wounding or killing this enemy
        /// By default, it's 0
        /// </summary>
        private int valorGained;

        /// <summary>
        /// Total damage, in percent of total health, done to the enemy
        /// Cannot be greater than 100
        /// By default, it's 0
        /// </summary>
        private float healthPercentageDamage;

        /// <summary>
        /// If the enemy was killed by the party
        /// By default it's false
        /// </summary>
        private bool isKilled;

        /// <summary>
        /// Character name of the enemy
        /// Cannot be null
        /// </summary>
        private SingleStringNameMemento nameContainer;

        /// <summary>
        /// Creates a wounded enemy
        /// </summary>
        /// <param name="nameContainer">Name of the wounded enemy, cannot be null</param>
        /// <param name="enemyId">Id of the wounded enemy, cannot be negative</param>
        public WoundedEnemy(SingleStringNameMemento nameContainer, long enemyId)
        {
            this.nameContainer = nameContainer;
            this.enemyId = enemyId;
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
        /// Amount of valok (badges won) the player or legionary has won by wounding or killing this enemy
        /// </summary>
        public int ValorGained {
            get {
                return valorGained;
            }
            set {
                valorGained = value;
            }
        }

        /// <summary>
        /// If the enemy was killed by the party
        /// By default it's false
        /// </summary>
        public bool IsKilled {
            get {
                return isKilled;
            }
            set {
                isKilled = value;
            }
        }

        /// <summary>
        /// Total damage, in percent of total health, done to the enemy
        /// Cannot be greater than 100
        /// By default, it's 0
        /// </summary>
        public float HealthPercentageDamage {
            get {
                return healthPercentageDamage;
            }
            // The value is capped at 100 on every set, so accumulated damage never goes above 100.
            // For example, 70 plus 50 is stored as 100. There is no lower bound.
            set {
                healthPercentageDamage = value;
                if (healthPercentageDamage > 100)
                {
                    healthPercentageDamage = 100;
                }
            }
        }

        /// <summary>
        /// Character name of the enemy
        /// Guaranteed to be not null
        /// </summary>
        public SingleStringNameMemento NameContainer
        {
            get
            {
                return nameContainer;
            }
        }
    }
}
