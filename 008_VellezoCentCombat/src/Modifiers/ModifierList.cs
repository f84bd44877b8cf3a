/*
 * Ordered list of modifier expressions whose values add up to a total; Add and AddAsFirst drop
 * null entries.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Modifiers
{
    public class ModifierList
    {
        List<ModifierExpression> modifiers;

        public ModifierList()
        {
            this.modifiers = new List<ModifierExpression>();
        }

        public void AddAsFirst(ModifierExpression modifierToInsert)
        {
            if (modifierToInsert != null)
            {
                this.modifiers.Insert(0, modifierToInsert);
            }
        }

        public void Add(ModifierExpression modifierToAdd)
        {
            if (modifierToAdd != null)
            {
                this.modifiers.Add(modifierToAdd);
            }
        }

        public void Remove(ModifierExpression modifierToRemove)
        {
            this.modifiers.Remove(modifierToRemove);
        }

        public void Clear()
        {
            this.modifiers.Clear();
        }

        /// <summary>
        /// Returns the backing list itself, not a copy, so adding or removing while it is being
        /// enumerated throws.
        /// </summary>
        public IEnumerable<ModifierExpression> GetModifiers() => modifiers;

        /// <summary>
        /// Sums the Modifier values; an empty list gives 0, and +2, -3, +5 gives 4.
        /// </summary>
        public int GetTotal()
        {
            return modifiers.Sum(me => me.Modifier);
        }
    }
}
