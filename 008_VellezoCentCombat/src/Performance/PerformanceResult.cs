/*
 * Combines one fighter's performance against an opponent with the post-combat outcome chosen for
 * it. Score, damage, kill flag and fighters are read live from the referenced
 * IndividualPerformance on every access. Impetus, formation damage and the localized description
 * are copied from the consequence once, at construction. Valor and the player-or-person flag come
 * from the caller. Formation damage can grow later through AddKillDamage.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Performance.PostCombat;

namespace Vellezo.Cent.Combat.Performance
{
    public class PerformanceResult
    {
        private IndividualPerformance individualPerformance;
        private string description;
        private int impetus;
        private int valor;
        private int formationDamageInflicted;
        private bool isPlayerOrPerson;

        public PerformanceResult(
            IndividualPerformance individualPerformance,
            PerformanceResultConsequence consequence,
            int valor,
            bool isPlayerOrPerson)
        {
            this.individualPerformance = individualPerformance;
            this.valor = valor;
            this.isPlayerOrPerson = isPlayerOrPerson;
            impetus = consequence.ImpetusVariation;
            formationDamageInflicted = consequence.FormationDamageInflicted;
            // ResultDescription is localized at this moment, so the stored text stays as it was
            // when the result was built.
            description = consequence.ResultDescription;
        }

        public int ReadableScore => individualPerformance.ReadableScore;

        public float HealthPercentageDamage => individualPerformance.HealthPercentageDamage;

        public bool IsKilled => individualPerformance.IsKilled;

        public IFighter Performer => individualPerformance.Fighter;

        public IFighter Opponent => individualPerformance.Opponent;

        public long PerformerId => Performer.Id;

        public long OpponentId => Opponent.Id;

        public int Impetus => impetus;

        public int Valor => valor;

        public bool IsPlayerOrPerson => isPlayerOrPerson;

        public int FormationDamageInflicted => formationDamageInflicted;

        public string Description => description;

        /// <summary>
        /// Adds to the damage taken from the consequence. For example, a consequence giving 2 plus
        /// a kill worth 5 yields 7.
        /// </summary>
        public void AddKillDamage(int killFormationDamage)
        {
            formationDamageInflicted += killFormationDamage;
        }
    }
}
