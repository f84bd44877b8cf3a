/*
 * Carries each side's ModifierList into ClashRoller, which rolls with the active side's total
 * minus the passive side's, and into ClashPresentationManager for display. The lists are fixed at
 * construction, while the two flags stay settable afterwards.
 */
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	public class ClashProspect
	{
		private readonly ModifierList playerModifiers;
		private readonly ModifierList enemyModifiers;

		private bool canClash;
		private bool isFirstImpact;

		public ClashProspect(ModifierList playerModifiers, ModifierList enemyModifiers)
		{
			this.playerModifiers = playerModifiers;
			this.enemyModifiers = enemyModifiers;

			// A new prospect allows a clash until a caller clears this flag.
			canClash = true;
			isFirstImpact = false;
		}

		public bool CanClash { get => canClash; set => canClash = value; }
		public bool IsFirstImpact { get => isFirstImpact; set => isFirstImpact = value; }
		public ModifierList PlayerModifiers { get => playerModifiers; }
		public ModifierList EnemyModifiers { get => enemyModifiers; }
	}
}
