/*
 * A pair of production counts, generic and quality, both starting at zero, which Sum accumulates
 * in place. ProductionTurn extends this class with per-turn data.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public class Production
    {
        // Fields ------------------------------------------------------------------------------------------------------

        protected int generic;
        protected int quality;

        // Constructor -------------------------------------------------------------------------------------------------

        public Production()
        {
            this.generic = 0;
            this.quality = 0;
        }

        // Public properties -------------------------------------------------------------------------------------------

        public int Generic { get => generic; set => generic = value; }
        public int Quality { get => quality; set => quality = value; }

        // Public methods ----------------------------------------------------------------------------------------------

        public void Sum(Production addendum)
        {
            // Adds the other object's counts into this one and leaves the addendum unchanged; a
            // null addendum throws NullReferenceException.
            Generic += addendum.Generic;
            Quality += addendum.Quality;
        }
    }
}
