namespace Vellezo.Cent.Operation
{
    /// <summary>
    /// Counts the battle goals reached during the Operation
    /// </summary>
    public class GoalCount
    {
        public int BattleGoalsReached { get; set; }
    }
}
