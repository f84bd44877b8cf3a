/*
 * The view raises events for refusing or taking a vow, for choosing a sacrifice tier, the altar or
 * nothing, and for confirming. The other side sets up the money pouch and morale, and shows or
 * hides the sacrifice list and the Done control. It also opens the altar picker as an
 * IAltarSelectionView and previews the religion, impetus, guilt-altar and price outcomes of the
 * current choice.
 */
using System;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    /// <summary>
    /// View where a vow is taken or refused and its sacrifice chosen.
    /// </summary>
    public interface IVowSacrificeView
    {
        event EventHandler RefuseVowSelected;
        event EventHandler TakeVowSelected;
        event EventHandler TakeVowUnselected;
        event EventHandler SacrificeCheapSelected;
        event EventHandler SacrificeStandardSelected;
        event EventHandler SacrificeExpensiveSelected;
        event EventHandler AltarSelected;
        event EventHandler NothingSelected;
        event EventHandler SelectionConfirmed;

        void InitMoney(MoneyPouch moneyPouch);
        void InitMorale(Morale morale);
        void DoneVisibility(bool isVisible);
        void DoneAllowed(bool hasEnoughMoney);
        void ShowSacrificeList(bool show);
        void UnselectAltar();
        IAltarSelectionView OpenAltarSelectionView();
        void PreviewSacrificeRefusal(int religionChange, int choiceImpetusChange, int guiltAltarImpetusChange);
        void PreviewSacrifice(int religionGain, int impetusGain, int guiltAltarImpetusChange, int price);
        void PreviewGuiltAltar(int impetusChange);
        void ClearPreview();
    }
}
