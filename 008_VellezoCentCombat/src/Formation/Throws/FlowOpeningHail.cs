using UnityEngine;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Common;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Localization;
using Vellezo.Cent.CharacterSuperstructure;

namespace Vellezo.Cent.Combat.Formation.Throws {
	/// <summary>
	/// Drives an opening javelin volley as a state machine, starting with permission evaluation.
	/// </summary>
	public class
		FlowOpeningHail : IContextFlow {
		
		IHailState state;
		private OpeningHail openingHail;

		public FlowOpeningHail(OpeningHail openingHail) {
			this.openingHail = openingHail;
			// The first state is entered in the constructor, so a flow is live as soon as it is
			// created.
			state = new StatePermissionEvaluation();
			state.Enter (this.openingHail);
		}

		public void Continue() {
			// A null result or the same state means stay in it; otherwise the new state is entered
			// before the next call.
			IHailState nextState = state.Continue(openingHail);
			if (nextState != null && nextState != state) {
				state = nextState;
				state.Enter (openingHail);
			}
		}

		/// <summary>
		/// Forwards to the current state only; modifiers are recalculated for whatever stage the
		/// flow is in.
		/// </summary>
		public void RecalculateModifiers() {
			state.RecalculateModifiers(openingHail);
		}
	}
}
