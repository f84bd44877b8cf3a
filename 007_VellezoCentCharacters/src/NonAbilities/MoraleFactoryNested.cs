/*
 * IMoraleFactory that starts a new Morale from another Morale's current values.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
    public class MoraleFactoryNested : IMoraleFactory
    {
        readonly Morale parentMorale;

        public MoraleFactoryNested(Morale parentMorale)
        {
            this.parentMorale = parentMorale;
        }

        /// <summary>
        /// Copies the values at call time. The returned Morale is independent, so later changes to
        /// either object do not affect the other.
        /// </summary>
        public Morale MakeMorale()
        {
            return new Morale(parentMorale.BasicMorale, parentMorale.Impetus);
        }
    }
}
