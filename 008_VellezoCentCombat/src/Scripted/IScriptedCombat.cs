namespace Vellezo.Cent.Combat.Scripted
{
    /// <summary>
    /// What a scripted incident may read from and do to a running combat.
    /// </summary>
    public interface IScriptedCombat
    {
        int CurrentRound { get; }
        bool HasMoreEnemies { get; }
        int KoEnemies { get; }

        void SpawnEnemy();
        void SpawnAlly();
        void ShowMessage(string message);
    }
}
