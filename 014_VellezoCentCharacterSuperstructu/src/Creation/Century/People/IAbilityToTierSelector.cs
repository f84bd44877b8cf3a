/*
 * Picker for one ability. It raises events on select and unselect, and it is handed an
 * AbilityTierQuantity once before a selection and again after it for a refresh.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{

    public interface IAbilityToTierSelector
    {
        event EventHandler AbilitySelected;
        event EventHandler AbilityUnselected;

        void LoadQuantityBeforeSelection(AbilityTierQuantity tierQuantity);

        void PostSelectionRefresh(AbilityTierQuantity tierQuantity);

        void AssignedToATier();
    }
}
