/*
 * Forwards a level change of any attribute in the loaded set as a single Changed event that
 * carries the raw levelable set and its effective counterpart. Load stores both references and
 * attaches one handler to the LevelIncreased and LevelDecreased events of all nine attributes.
 * Unload detaches those same eighteen subscriptions and clears the references. Between the two
 * calls, every level change raises Changed with whichever sets are currently stored.
 */
using System;

namespace Vellezo.Cent.Characters.Attributes {

	public class AttributeSetListener {

		/// <summary>
		/// The tuple holds references, not copies, so a subscriber reads the effective values as
		/// they stand when the subscriber runs.
		/// </summary>
		public event EventHandler<(IAttributeSetLevelable rawAttributes, IAttributeSet effectiveAttributes)> Changed;

		private IAttributeSetLevelable currentAttributes;
		private IAttributeSet effectiveAttributes;

		/// <summary>
		/// Call Unload before loading another set. Load overwrites the stored references without
		/// detaching from the previous set, so that set's level events would keep raising Changed,
		/// which would then report the new set.
		/// </summary>
		public void Load(IAttributeSetLevelable attributes, IAttributeSet effectiveAttributes) {
			currentAttributes = attributes;
			this.effectiveAttributes = effectiveAttributes;
			
			currentAttributes.LevelableStrength.LevelIncreased += AttributeLevelChanged;
			currentAttributes.LevelableStrength.LevelDecreased += AttributeLevelChanged;
			currentAttributes.LevelableConstitution.LevelIncreased += AttributeLevelChanged;
			currentAttributes.LevelableConstitution.LevelDecreased += AttributeLevelChanged;
			currentAttributes.LevelableEndurance.LevelIncreased += AttributeLevelChanged;
			currentAttributes.LevelableEndurance.LevelDecreased += AttributeLevelChanged;
			currentAttributes.LevelableQuickness.LevelIncreased += AttributeLevelChanged;
			currentAttributes.LevelableQuickness.LevelDecreased += AttributeLevelChanged;
			currentAttributes.LevelableCoordination.LevelIncreased += AttributeLevelChanged;
			currentAttributes.LevelableCoordination.LevelDecreased += AttributeLevelChanged;
			currentAttributes.LevelableCharisma.LevelIncreased += AttributeLevelChanged;
			currentAttributes.LevelableCharisma.LevelDecreased += AttributeLevelChanged;
			currentAttributes.LevelableAwareness.LevelIncreased += AttributeLevelChanged;
			currentAttributes.LevelableAwareness.LevelDecreased += AttributeLevelChanged;
			currentAttributes.LevelableIntellect.LevelIncreased += AttributeLevelChanged;
			currentAttributes.LevelableIntellect.LevelDecreased += AttributeLevelChanged;
			currentAttributes.LevelableBravery.LevelIncreased += AttributeLevelChanged;
			currentAttributes.LevelableBravery.LevelDecreased += AttributeLevelChanged;
		}

		/// <summary>
		/// Returns at once when nothing is loaded, so a call before Load, or a second call in a
		/// row, does nothing. The eighteen removals must mirror Load's additions one for one, or a
		/// detached set keeps calling back.
		/// </summary>
		public void Unload() {
			if(currentAttributes == null) return;			
			
			currentAttributes.LevelableStrength.LevelIncreased -= AttributeLevelChanged;
			currentAttributes.LevelableStrength.LevelDecreased -= AttributeLevelChanged;
			currentAttributes.LevelableConstitution.LevelIncreased -= AttributeLevelChanged;
			currentAttributes.LevelableConstitution.LevelDecreased -= AttributeLevelChanged;
			currentAttributes.LevelableEndurance.LevelIncreased -= AttributeLevelChanged;
			currentAttributes.LevelableEndurance.LevelDecreased -= AttributeLevelChanged;
			currentAttributes.LevelableQuickness.LevelIncreased -= AttributeLevelChanged;
			currentAttributes.LevelableQuickness.LevelDecreased -= AttributeLevelChanged;
			currentAttributes.LevelableCoordination.LevelIncreased -= AttributeLevelChanged;
			currentAttributes.LevelableCoordination.LevelDecreased -= AttributeLevelChanged;
			currentAttributes.LevelableCharisma.LevelIncreased -= AttributeLevelChanged;
			currentAttributes.LevelableCharisma.LevelDecreased -= AttributeLevelChanged;
			currentAttributes.LevelableAwareness.LevelIncreased -= AttributeLevelChanged;
			currentAttributes.LevelableAwareness.LevelDecreased -= AttributeLevelChanged;
			currentAttributes.LevelableIntellect.LevelIncreased -= AttributeLevelChanged;
			currentAttributes.LevelableIntellect.LevelDecreased -= AttributeLevelChanged;
			currentAttributes.LevelableBravery.LevelIncreased -= AttributeLevelChanged;
			currentAttributes.LevelableBravery.LevelDecreased -= AttributeLevelChanged;

			currentAttributes = null;
			effectiveAttributes = null;
		}

		/// <summary>
		/// The sender and the event arguments are ignored. Listeners learn only that some level
		/// changed and must re-read the sets to see which one.
		/// </summary>
		private void AttributeLevelChanged(object sender, EventArgs e) {
			Changed?.Invoke(this, (currentAttributes, effectiveAttributes));
		}

	}

}
