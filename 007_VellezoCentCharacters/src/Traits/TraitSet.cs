/*
 * Holds the four levelable traits of a character. TraitSetFactory builds it,
 * TraitInfluenceCalculator reads its levels, and TraitSetRecord saves each trait's progress.
 */
namespace Vellezo.Cent.Characters.Traits
{
    public class TraitSet
    {
        public TraitSet(ILevelableTrait valor, ILevelableTrait humanitas, ILevelableTrait integrity, ILevelableTrait religion)
        {
            Valor = valor;
            Humanitas = humanitas;
            Integrity = integrity;
            Religion = religion;
        }

        public ILevelableTrait Valor { get; private set; }
        public ILevelableTrait Humanitas { get; private set; }
        public ILevelableTrait Integrity { get; private set; }
        public ILevelableTrait Religion { get; private set; }
    }
}
