/*
 * Immutable value that carries one modifier's display name, its signed value and a priority that
 * display code can use to sort modifiers before listing them.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    /// <summary>
    /// As a struct, its parameterless default has a null Name and a zero Value and OrderPriority.
    /// </summary>
    public struct ModifierForDisplay
    {
        private readonly string name;
        private readonly int value;
        private readonly int orderPriority;

        /// <summary>
        /// Order priority indicates the importance for ordering the modifiers when using an ordering algorithm.
        /// </summary>
        public ModifierForDisplay(string name, int value, int orderPriority = 0)
        {
            this.name = name;
            this.value = value;
            // When orderPriority is omitted it is 0, so every modifier built without it ties with
            // every other one on priority.
            this.orderPriority = orderPriority;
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

        public int OrderPriority
        {
            get
            {
                return orderPriority;
            }
        }
    }
}
