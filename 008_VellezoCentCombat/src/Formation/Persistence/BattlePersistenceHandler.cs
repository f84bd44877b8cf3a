/*
 * Unity asset that remembers which battle is currently open for saving. From it, the asset builds
 * a SavedBattle, or, given a SavedBattle, rebuilds the battle. SetBattle stores the running battle
 * and listens for its end. When the battle finishes the handler clears itself, so GetData returns
 * null from then on.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Database;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Persistence
{
  public class BattlePersistenceHandler : ScriptableObject
  {
    [SerializeField]
    private BattleFactory battleFactory;
    [SerializeField]
    private CombatDatabase combatDB;
    [SerializeField, Space]
    private InventoryLoader inventoryLoader;
    [SerializeField]
    private CharacterInitDataInvariant characterInitDataInvariant;

    /// <summary>
    /// Not serialized, so the asset never stores a live battle reference; it stays null until
    /// SetBattle runs.
    /// </summary>
    [System.NonSerialized]
    private BattlePersistenceData battleReaderForSave;

    public void SetBattle(BattlePersistenceData battleReaderForSave)
    {
      this.battleReaderForSave = battleReaderForSave;
      this.battleReaderForSave.BattleTime.BattleFinished += BattleTime_BattleFinished;
    }
    public void ClearBattle()
    {
      // Does nothing when no battle is set; otherwise it removes the same handler that SetBattle
      // added before dropping the reference.
      if (battleReaderForSave != null)
      {
        battleReaderForSave.BattleTime.BattleFinished -= BattleTime_BattleFinished;
        battleReaderForSave = null;
      }
    }

    public SavedBattle GetData()
    {
      if (battleReaderForSave == null)
      {
        return null;
      }
      BattleDataSaver dataSaver = new BattleDataSaver(battleReaderForSave.BattleId, battleReaderForSave.DoubleLulls, 
          battleReaderForSave.PlayerFormation, battleReaderForSave.EnemyFormation, battleReaderForSave.BattleTime);
      return dataSaver.GetSaveData();
    }

    public void LoadData(SavedBattle savedBattle)
    {
      // A null save leaves everything as it is and creates no loader.
      if (savedBattle == null)
      {
        return;
      }
      BattleDataLoader dataLoader = new BattleDataLoader(battleFactory, combatDB, 
      inventoryLoader, characterInitDataInvariant);
      dataLoader.LoadData(savedBattle);
    }

    private void BattleTime_BattleFinished(object sender, System.EventArgs e)
    {
        ClearBattle();
    }

        private void OnValidate()
    {

    }
  }
}
