/*
 * Holds the two die results of one roll, fixed at construction; Total is their sum, so a roll of 3
 * and 5 gives 8.
 */
namespace Vellezo.Cent.Common.Rng
{
    public class DiceRoll
    {
        private readonly int resultFirst;
        private readonly int resultSecond;

        public DiceRoll(int resultFirst, int resultSecond)
        {
            this.resultFirst = resultFirst;
            this.resultSecond = resultSecond;
        }

        public int ResultFirst => this.resultFirst;
        public int ResultSecond => this.resultSecond;
        public int Total => this.resultFirst + this.resultSecond;
    }
}
