/*
 * Holds the inspector-edited base description of an item and exposes it read-only through
 * IBasicItemData: id, localized name, icons, type, quality benchmark, splendor, base price and
 * price multiplier evaluator. Weapon data assets embed it, and Weapon reads the benchmark,
 * splendor and price evaluator from it when working out an item's value.
 */
using UnityEngine;
using Vellezo.Cent.Items;
using Vellezo.Cent.Localization;


namespace Vellezo.Cent.Items
{
  [System.Serializable]
   public class BasicItemData : IBasicItemData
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
    private ItemType itemType = default;

    [SerializeField]
    protected Quality.QualityBenchmark qualityBenchmark;

    [SerializeField]
    [Tooltip("Capacity of the item to inspire awe. Can be used for example to Intimidate opponents.")]
    protected int splendor = default(int);


    [Space(10)]
    [SerializeField]
    protected int basePrice = default(int);

    [SerializeField]
    protected Prices.PriceMultiplierEvaluatorAbstract priceMultiplier = null;
    public string ItemId
    {
      get { return itemId; }
    }

    public string ItemName
    {
      // The LocalizableText is asked for its text on each read; nothing is cached here.
      get { return itemName.GetLocalizedText(); }
    }

    public Sprite Icon
    {
      get { return icon; }
    }

    public Sprite SmallIcon
    {
      get { return smallIcon; }
    }

    public Quality.IQualityBenchmark QualityBenchmark
    {
      get { return qualityBenchmark; }
    }

    public ItemType ItemType
    {
      get { return itemType; }
    }


    public int BasePrice
    {
      get { return basePrice; }
    }

    public int Splendor
    {
      get { return splendor; }
    }

    public Prices.IPriceMultiplierEvaluator PriceMultiplierEvaluator
    {
      get { return priceMultiplier; }
    }

    /// <summary>
    /// Rounds base price times multiplier to the nearest integer; for example, base price 80 with
    /// multiplier 1.3 gives 104.
    /// </summary>
    public int FullPrice(float multiplier)
    {
      return Mathf.RoundToInt(BasePrice * multiplier);
    }

    public void OnValidate(string containerName)
    {
    }
  }
}
