using Vellezo.Cent.Combat.UI.Attitudes;
using Vellezo.Cent.Common.Input;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers
{
    /// <summary>
    /// The panel that holds the action buttons made by the wrappers.
    /// </summary>
    public interface IWrapperParent
    {
        Transform Transform { get; }
        InputListenerBase ActionInputListener { get; }
        SubActionChoiceContainer SubActionsContainer { get; }
        IAttitudeChoiceContainer AttitudeChoiceContainer { get; }
        bool IsActive { get; }
    }
}
