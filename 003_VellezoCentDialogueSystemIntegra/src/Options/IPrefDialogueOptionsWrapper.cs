/*
 * Exposes the on/off option for hiding check requirements in dialogue.
 */
using Vellezo.Cent.Common.Options;

namespace Vellezo.Cent.DialogueSystemIntegration.Options
{
    public interface IPrefDialogueOptionsWrapper
    {
        IOptionOnOff HideCheckRequirement { get; }
    }
}
