/*
 * Flattens an armor bypass modifier set into a ModifierList with one typed expression per
 * component, so the parts can be listed and totalled like other modifiers.
 */
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Modifiers.Identifiers;

namespace Vellezo.Cent.Combat.Armor
{
    public static class ModifierSetTransformer
    {
        public static ModifierList ToModifierList(ArmorBypassModifierSet modifierSet)
        {
            ModifierList modifierList = new ModifierList();
            
            // Base difficulty uses the action-level modifier type, while the other four use armor
            // bypass types. Values keep their signs from the set, including the negation
            // ArmorBypassCalculator applies.
            modifierList.Add(new ModifierExpression(ModifierTypeAction.BaseDifficulty, modifierSet.BaseDifficulty));
            modifierList.Add(new ModifierExpression(ModifierTypeArmorBypass.BypassDifficulty, modifierSet.ArmorDifficulty));
            modifierList.Add(new ModifierExpression(ModifierTypeArmorBypass.SkillBonus, modifierSet.SkillBonus));
            modifierList.Add(new ModifierExpression(ModifierTypeArmorBypass.AccuracyModifier, modifierSet.AccuracyModifier));
            modifierList.Add(new ModifierExpression(ModifierTypeArmorBypass.ReachModifier, modifierSet.ReachModifier));

            return modifierList;
        }
    }
}
