/*
 * Creates combat instances from existing characters and a recipe, and the post-combat process for
 * a finished combat.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Handicaps;
using Vellezo.Cent.Combat.Performance.PostCombat;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Scripted;
using Vellezo.Cent.GlobalVars;

namespace Vellezo.Cent.Combat
{
    public interface ICombatFactory
    {
        Combat MakeCombat(CombatExistingCharacterSet existingCharacters, ICombatRecipe combatConstituents);
        /// <summary>
        /// This overload also takes an integer expectations value; the other overload has no such
        /// parameter.
        /// </summary>
        Combat MakeCombat(CombatExistingCharacterSet existingCharacters, ICombatRecipe combatConstituents, int expectations);
        PostCombatProcess MakePostCombatProcess(Combat combat);
    }
}
