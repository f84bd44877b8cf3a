namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// A skipped duel's result with the names the screen shows: the fighter and his unit.
    /// </summary>
    public class SkippedCombatResultPresentation
    {
        private readonly SkippedCombatResult result;
        private readonly string characterName;
        private readonly string unitName;

        public SkippedCombatResultPresentation(SkippedCombatResult result, string characterName, string unitName)
        {
            this.result = result;
            this.characterName = characterName;
            this.unitName = unitName;
        }

        public string CharacterName => characterName;
        public string UnitName => unitName;
        public int HealthDamage => result.HealthDamage;
        public int FormationDamage => result.FormationDamage;
        public bool IsKo => result.IsKo;
        public int AttackerLoss => result.AttackerLoss;
        public int DefenderLoss => result.DefenderLoss;
    }
}
