/*
 * Holds the outcome of one throw roll. The roll and the throwing side are fixed at construction.
 * Damage, the reduced-damage flag and the lists of notable individual throws start at 0, false and
 * empty and are filled in afterwards. Throw application reads the roll and the reduced flag to
 * decide whether a kills roll follows, and the sound listener reads them to choose a sound.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public class ResultThrow {
        private readonly RollResult roll;
        private readonly bool isPlayerThrowing;
        /// <summary>
        /// Unlike the roll and the side, these two stay settable; they remain false and 0 until
        /// assigned.
        /// </summary>
        private bool isReducedDamage;
        private int damage;

        private readonly List<IndividualThrowForDisplay> formidableIndividualThrows;
        private readonly List<IndividualThrowForDisplay> fiascoIndividualThrows;

        public ResultThrow(RollResult roll, bool isPlayerThrowing) {
            this.roll = roll;
            this.isPlayerThrowing = isPlayerThrowing;

            this.formidableIndividualThrows = new List<IndividualThrowForDisplay>();
            this.fiascoIndividualThrows = new List<IndividualThrowForDisplay>();
        }

        public RollResult Roll => roll;

        public bool IsPlayerThrowing => isPlayerThrowing;

        public int Damage {
            get => damage;
            set => damage = value;
        }

        public bool IsReducedDamage {
            get => isReducedDamage;
            set => isReducedDamage = value;
        }

        /// <summary>
        /// True when either list has at least one entry; both empty gives false.
        /// </summary>
        public bool HasIndividualThrow => formidableIndividualThrows.Count > 0 || fiascoIndividualThrows.Count > 0;
        public IReadOnlyCollection<IndividualThrowForDisplay> FormidableIndividualThrows => formidableIndividualThrows;

        public IReadOnlyCollection<IndividualThrowForDisplay> FiascoIndividualThrows => fiascoIndividualThrows;

        /// <summary>
        /// Both lists are exposed read-only, so entries can be added only through these two
        /// methods.
        /// </summary>
        public void AddFormidableIndividualThrow(IndividualThrowForDisplay formidableThrow) {
            formidableIndividualThrows.Add(formidableThrow);
        }

        public void AddFiascoIndividualThrow(IndividualThrowForDisplay formidableThrow) {
            fiascoIndividualThrows.Add(formidableThrow);
        }
    }
}
