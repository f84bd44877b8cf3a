/*
 * Immutable value that carries five integer item figures, set once in the constructor and read
 * back through properties. Weapon fills crafting quality, material quality and splendor and passes
 * 0 for the last two. WeaponNull passes 0 for all five, which is the same as
 * default(ItemQuickInfo).
 */
using UnityEngine;

namespace Vellezo.Cent.Items
{
  public struct ItemQuickInfo
  {
    private int craftingQuality;
    private int materialQuality;
    private int splendor;
    private int extraBypassDifficulty;
    private int penaltiesReduction;

    public ItemQuickInfo(int craftingQuality, int materialQuality, int splendor, int extraBypassDifficulty, int penaltiesReduction)
    {
      this.craftingQuality = craftingQuality;
      this.materialQuality = materialQuality;
      this.splendor = splendor;
      this.extraBypassDifficulty = extraBypassDifficulty;
      this.penaltiesReduction = penaltiesReduction;
    }

    public int CraftingQuality
    {
      get { return craftingQuality; }
    }

    public int MaterialQuality
    {
      get { return materialQuality; }
    }

    public int Splendor
    {
      get { return splendor; }
    }

    public int ExtraBypassDifficulty
    {
      get { return extraBypassDifficulty; }
    }

    public int PenaltiesReduction
    {
      get { return penaltiesReduction; }
    }
  }
}
