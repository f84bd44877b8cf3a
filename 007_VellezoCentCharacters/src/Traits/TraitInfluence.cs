/*
 * Mutable per-trait influence values; Total sums all four, so negative entries offset positive
 * ones.
 */
namespace Vellezo.Cent.Characters.Traits
{
    public class TraitInfluence
    {
        public int Valor { get; set; }
        public int Humanitas { get; set; }
        public int Integrity { get; set; }
        public int Religion { get; set; }

        public int Total() => Valor + Humanitas + Integrity + Religion;
    }
}
