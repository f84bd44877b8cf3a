using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Modifiers
{
    /// <summary>
    /// Makes the modifier presentations shown for an action.
    /// </summary>
    public interface IModifierPresentationMaker
    {
        IEnumerable<ModifierPresentation> MakePresentations();
    }
}
