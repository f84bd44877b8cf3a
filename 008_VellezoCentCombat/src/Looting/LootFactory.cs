using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Combat.UI.Looting;
using UnityEngine;

namespace Vellezo.Cent.Combat.Looting
{
    public class LootFactory : ScriptableObject
    {
        [SerializeField]
        private LootView lootView;
        [SerializeField]
        private EntityAccessor entityAccessor;
        [SerializeField]
        private SellPriceConfiguration sellSettings;

        public LootController MakeController(Loot loot)
        {
            LootView view = Instantiate(lootView);
            LootModel model = new LootModel(loot);

            return new LootController(view, model);
        }

        public LootPlunderer MakePlunderer()
        {
            return new LootPlunderer(new Scrapper(sellSettings));
        }

        public RawLootExtractor MakeRawExtractor()
        {
            return new RawLootExtractor(entityAccessor);
        }

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (lootView == null)
            {
                Debug.LogError($"In: {name}, LootView is not set. Destroying.");
                Destroy(this);
                return;
            }
            if (entityAccessor == null)
            {
                Debug.LogError($"In: {name}, EntityAccessor is not set. Destroying.");
                Destroy(this);
                return;
            }
            if (sellSettings == null)
            {
                Debug.LogError($"In: {name}, Sell price configuration is not set. Destroying.");
                Destroy(this);
                return;
            }
#endif
        }
    }
}
