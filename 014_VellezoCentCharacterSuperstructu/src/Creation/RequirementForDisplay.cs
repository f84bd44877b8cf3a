/*
 * Immutable value that pairs a requirement's display name and value with whether it is currently
 * satisfied, ready for display.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    /// <summary>
    /// The struct's default value has a null Name, a zero Value and IsSatisfied false.
    /// </summary>
    public struct RequirementForDisplay
    {
        private readonly string name;
        private readonly int value;
        private readonly bool isSatisfied;

        public RequirementForDisplay(string name, int value, bool isSatisfied)
        {
            this.name = name;
            this.value = value;
            this.isSatisfied = isSatisfied;
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public int Value
        {
            get
            {
                return value;
            }
        }

        public bool IsSatisfied
        {
            get
            {
                return isSatisfied;
            }
        }
    }
}
