using Vellezo.Cent.Characters;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds.Persistence
{
    /// <summary>
    /// Populates a wounded enemies record from the imported data
    /// </summary>
    public class WoundedEnemiesRegisterLoader
    {
        private WoundedEnemiesRegister registerToPopulate;
        
        public WoundedEnemiesRegisterLoader(WoundedEnemiesRegister registerToPopulate)
        {
            this.registerToPopulate = registerToPopulate;
        }

        /// <summary>
        /// Populates the register, deletes all current content in the register
        /// </summary>
        public void LoadRegister(WoundedEnemiesRegisterRecord dataToLoad)
        {
            // The register is cleared before loading. Records that share an id are merged by
            // AddEnemy.
            registerToPopulate.Clear();
            LoadEnemiesGroup(dataToLoad.LocalizableEnemies, true);
            LoadEnemiesGroup(dataToLoad.NonLocalizableEnemies, false);
        }

        private void LoadEnemiesGroup(IReadOnlyCollection<WoundedEnemyRecord> enemyRecords, bool isLocalizableName)
        {
            foreach (var enemyRecord in enemyRecords)
            {
                //Convert to wounded enemies and store them back
                var singleStringName = new SingleStringNameMemento(enemyRecord.NameIdentifier, isLocalizableName);
                var enemy = new WoundedEnemy(singleStringName, enemyRecord.EnemyId);
                enemy.ValorGained = enemyRecord.ValorGained;
                // This goes through the setter, so a saved value above 100 is capped again when
                // loaded.
                enemy.HealthPercentageDamage = enemyRecord.HealthPercentageDamage;
                enemy.IsKilled = enemyRecord.IsKilled;
                registerToPopulate.AddEnemy(enemy);
            }
        }
    }
}
