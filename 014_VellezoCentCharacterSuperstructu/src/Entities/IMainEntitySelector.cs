/*
 * Selector that raises PlayerSelected or CenturySelected and has a hook for the initial opening.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public interface IMainEntitySelector
    {
        event EventHandler PlayerSelected;
        event EventHandler CenturySelected;

        void OnInitialOpening();
    }

}
