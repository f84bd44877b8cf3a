/*
 * Immutable snapshot of the four trait levels as plain ints, unlike TraitSet, which holds
 * levelable traits.
 */
namespace Vellezo.Cent.Characters.Traits
{
    public class PlainTraitSet
    {
        public PlainTraitSet(int valor, int humanitas, int integrity, int religion)
        {
            Valor = valor;
            Humanitas = humanitas;
            Integrity = integrity;
            Religion = religion;
        }

        public int Valor { get; private set; }
        public int Humanitas { get; private set; }
        public int Integrity { get; private set; }
        public int Religion { get; private set; }
    }
}
