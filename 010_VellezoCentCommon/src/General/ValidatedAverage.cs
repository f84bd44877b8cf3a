/*
 * Immutable pair of an average and a flag; callers check IsValid before using Average.
 */
namespace Vellezo.Cent.Common.General
{
    public struct ValidatedAverage<T>
    {
        public bool IsValid { get { return isValid; } }
        public T Average { get { return average; } }


        public ValidatedAverage(bool isValid, T average)
        {
            this.isValid = isValid;
            this.average = average;
        }


        private readonly bool isValid;
        private readonly T average;
    }
}
