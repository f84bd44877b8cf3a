/*
 * Describes an item in terms of a parent IBasicItemData. Icons, id and name use local values when
 * set and otherwise fall back to the parent. Splendor and base price add local differences, and
 * type, quality benchmark and price evaluator come only from the parent. The parent is not
 * serialized, so InitParent must run before any member reads it; WeaponDataVariant does this in
 * OnEnable.
 */
using UnityEngine;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Items.Prices;
using Vellezo.Cent.Items.Quality;

namespace Vellezo.Cent.Items
{
  [System.Serializable]
   public class BasicItemDataVariant : IBasicItemData
  {
    [Header("Basic item data")]

    [SerializeField]
    protected string itemId;

    [SerializeField]
    protected LocalizableText itemName;

    [SerializeField]
    protected Sprite icon = null;

    [SerializeField]
    protected Sprite smallIcon = null;

    [SerializeField]
    [Tooltip("Alteration to the Price of the parent")]
    protected int diffBasePrice = default(int);

    [SerializeField]
    [Tooltip("Alteration to the Splendor of the parent")]
    protected int diffSplendor = default(int);

    [System.NonSerialized]
    private IBasicItemData parent = null;
    
    public Sprite Icon
    {
      // Uses Unity's null comparison, so an unassigned or missing sprite falls back to the
      // parent's icon.
      get { return icon == null ? parent.Icon : icon; }
    }

    public Sprite SmallIcon
    {
      get { return smallIcon == null ? parent.SmallIcon : smallIcon; }
    }

    public string ItemId
    {
      get { return string.IsNullOrWhiteSpace(itemId) ? parent.ItemId : itemId; }
    }

    public string ItemName
    {
      get { return itemName.IsValid() ? itemName.GetLocalizedText() : parent.ItemName; }
    }

    public ItemType ItemType
    {
      get { return parent.ItemType; }
    }

    public IQualityBenchmark QualityBenchmark
    {
      get { return parent.QualityBenchmark; }
    }

    public int Splendor
    {
      get { return parent.Splendor + diffSplendor; }
    }

    public int BasePrice
    {
      // Clamped at zero, unlike Splendor: a parent price of 50 with diffBasePrice -80 gives 0.
      get { return Mathf.Max(parent.BasePrice + diffBasePrice, 0); }
    }

    public IPriceMultiplierEvaluator PriceMultiplierEvaluator
    {
      get { return parent.PriceMultiplierEvaluator; }
    }

    public void InitParent(IBasicItemData parent)
    {
      this.parent = parent;
    }

    public int FullPrice(float multiplier)
    {
      return Mathf.RoundToInt(BasePrice * multiplier);
    }
  }
}
