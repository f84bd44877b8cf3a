/*
 * Abstract ScriptableObject base for configured combat action types, giving each one a localized
 * name and a list of forbidden Attitudes. IsAvailable, CooldownCheck and IsPreliminary have
 * defaults that subclasses override: no forbidden Attitude in use, zero and false. Building the UI
 * wrapper and the tooltip composer is left entirely to each subclass.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Actions.Tooltips.Composers;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Localization;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types
{
    public abstract class ActionType : ScriptableObject, IActionType
    {
        [SerializeField]
        [Tooltip("The name of the action")]
        protected LocalizableText description;

        [SerializeField]
        [Tooltip("Attitudes not compatible with this actiontype")]
        protected List<Attitude> forbiddenAttitudes;

        public string Description => description.GetLocalizedText();
        public IEnumerable<IAttitude> ForbiddenAttitudes => forbiddenAttitudes;
        public virtual bool IsPreliminary => false;

        public virtual bool IsAvailable(ActionAim actionAim)
        {
            // True when no forbidden Attitude shares an AttitudeId with the performer's current
            // Attitude. An empty list yields true because All over an empty sequence is true.
            // Matching is by id, not by reference.
            return forbiddenAttitudes.All(a => a.AttitudeId != actionAim.Performer.AttitudeStatus.Attitude.AttitudeId);
        }

        public virtual int CooldownCheck(IFighter performer)
        {
            return 0;
        }

        public abstract IUIWrapper MakeUiWrapper(IWrapperParent parent, UI.ActionChoice.ActionButton btnPrefab);
        public abstract IActionTooltipComposer MakeTooltipComposer();

        /// <summary> Gets a fighter's Stance. </summary>
        /// <param name="fighter"> The fighter whose Stance will be retrieved. </param>
        /// <returns> The Stance object of the fighter's character. </returns>
        protected Stance GetStance(IFighter fighter) => fighter.Character.NonAbilityStats.Stance;

        protected virtual void OnValidate()
        {
        }
    }
}
