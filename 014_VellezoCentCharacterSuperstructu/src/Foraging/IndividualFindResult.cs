/*
 * The outcome of one individual find attempt. Success is defined by a finder being set, and the
 * supplies stay 0 until a success fills them.
 */
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging {

    public class IndividualFindResult {
        private         int         additionalSupplies;
        private Character finder;

        public IndividualFindResult() {
            additionalSupplies      = 0;
            finder                  = null;
        }

        public bool                 IsSuccessful        => finder != null;
        /// <summary>
        /// An empty string when there is no finder, so callers can read it unconditionally.
        /// </summary>
        public string               FinderName          => finder?.Name ?? string.Empty; 

        public int                  AdditionalSupplies  {
            get => additionalSupplies;
            set => additionalSupplies = value;
        }

        public Character Finder {
            get => finder;
            set => finder = value;
        }

    }
}
