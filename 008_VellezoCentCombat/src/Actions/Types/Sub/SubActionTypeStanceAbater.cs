/*
 * Extends SubActionType with the stance abater support data and a tooltip asset that can differ
 * between sub-actions of the same stance abater action. Both are exposed read-only through their
 * interfaces.
 */
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types.Sub {
    public class SubActionTypeStanceAbater : SubActionType, ISubActionType {
        [SerializeField]
        private SubSupportDataStanceAbater subActionData;

        [Tooltip("Tooltip data that can be different between sub actions of the same \"Stance abater\" action")]
        [SerializeField]
        private StanceAbaterTooltipData stanceAbaterTooltipData;

        public ISubSupportDataStanceAbater SubActionData => subActionData;
        public IStanceAbaterTooltipData StanceAbaterTooltipData => stanceAbaterTooltipData;

        private void OnValidate() {}
    }
}
