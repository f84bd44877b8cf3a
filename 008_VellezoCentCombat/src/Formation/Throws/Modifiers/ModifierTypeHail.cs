/*
 * Declares the fixed set of hail modifier types as static ModifierType instances, each built from
 * its own string id; the protected constructor limits creation to this class and its subclasses.
 */
using Vellezo.Cent.Combat.Modifiers.Identifiers;

namespace Vellezo.Cent.Combat.Formation.Throws.Modifiers
{
	internal class ModifierTypeHail : ModifierType
	{
		protected ModifierTypeHail(string id) : base(id)
		{
		}

		/// <summary>
		/// Each field is static readonly, so every id here gets one shared instance, created when
		/// the class is first initialized, and the field can never be reassigned.
		/// </summary>
		public static readonly ModifierType AimSpoiled        = new ModifierTypeHail("HAIL_AIM_SPOILED");
		public static readonly ModifierType JavelinSkill      = new ModifierTypeHail("HAIL_JAVELIN");
		public static readonly ModifierType LeaderAdvance     = new ModifierTypeHail("HAIL_LEADER_ADVANCE");
		public static readonly ModifierType LooseTarget       = new ModifierTypeHail("HAIL_LOOSE_TARGET");
		public static readonly ModifierType OnTargetDifficulty = new ModifierTypeHail("HAIL_ON_TARGET");
		public static readonly ModifierType SuperiorJavelinSkill = new ModifierTypeHail("HAIL_SUPERIOR_JAVELIN");
		public static readonly ModifierType ThrowDefense      = new ModifierTypeHail("HAIL_THROW_DEFENSE");
		public static readonly ModifierType ThrowInitiative   = new ModifierTypeHail("HAIL_THROW_INITIATIVE");
		public static readonly ModifierType WrongTiming       = new ModifierTypeHail("HAIL_WRONG_TIMING");
	}
}
