/*
 * The view reports deities picked and unpicked by string id, and a cancel or accept. The other
 * side caps how many deities may be picked, lists earlier altars, and publishes the price, the
 * morale bonus and whether accepting is allowed. IVowSacrificeView.OpenAltarSelectionView hands
 * this view out.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    /// <summary>
    /// View where the deities of a new altar are picked.
    /// </summary>
    public interface IAltarSelectionView
    {
        event EventHandler<string> DeitySelected;
        event EventHandler<string> DeityUnselected;
        event EventHandler SelectionCancelled;
        event EventHandler SelectionAccepted;

        void SetSelectionLimit(int maxDeities);
        void DisplayPreviouslyBuiltAltars(IReadOnlyCollection<ErectedAltar> altars);
        void PublishPrice(int price);
        void PublishMoraleBonus(int moraleBonus);
        void AllowAccept(bool isAllowed);
    }
}
