/*
 * Holds a modifier's type and integer value, plus optional string parameters that start unset.
 */
using Vellezo.Cent.Combat.Modifiers.Identifiers;
using System;

namespace Vellezo.Cent.Combat.Modifiers
{
    public class ModifierExpression
    {
        readonly ModifierType modifierType;
        readonly int modifier;
        string[] parameters;

        public ModifierExpression(ModifierType modifierType, int modifier)
        {
            this.modifierType = modifierType;
            this.modifier = modifier;
            this.parameters = null;
        }

        public ModifierType ModifierType => modifierType;
        public int Modifier => modifier;
        /// <summary>
        /// Reads never return null: an unset array, or one assigned null, reads as an empty array.
        /// </summary>
        public string[] Parameters 
        {
            get => parameters ?? Array.Empty<string>(); 
            set => parameters = value; 
        }
    }
}
