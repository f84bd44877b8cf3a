/*
 * Global holder of the current random generator. RandomGenerator stays null until
 * ProvideRandomGenerator is called, and a later call replaces it for every user.
 */
namespace Vellezo.Cent.Common.Rng
{
    public static class RandomLocator
    {
        private static IRandom currentRandomGenerator;

        public static IRandom RandomGenerator
        {
            get
            {
                return currentRandomGenerator;
            }
        }

        public static void ProvideRandomGenerator(IRandom random)
        {
            currentRandomGenerator = random;
        }
    }
}
