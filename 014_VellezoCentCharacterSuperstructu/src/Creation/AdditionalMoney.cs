using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    /// <summary>
    /// Encapsulates the logic about additional money, means money given by bonus features and
    /// player's choice during character creation.
    /// </summary>
    public class AdditionalMoney
    {
        private IBonusFeaturesReader bonusFeaturesSelected = null;

        public AdditionalMoney(IBonusFeaturesReader bonusFeaturesSelected)
        {
            this.bonusFeaturesSelected = bonusFeaturesSelected;
            // Starts with a no-op modifier source, so Money works before any backstory has been
            // set.
            BackstoryModifiers = new BackstoryModifiersRetrieverNull();
        }

        public IBackstoryModifiersRetriever BackstoryModifiers { get; set; }

        public int Money
        {
            get
            {
                // Recomputed on every read as the bonus-feature money plus the backstory money.
                // For example, features 20 and 30 with a backstory of -10 give 40.
                return bonusFeaturesSelected.BonusFeatures.Sum(bf => bf.Modifiers.Money) +
                    BackstoryModifiers.GetModifiers().Sum(bm => bm.Money);
            }
        }
    }
}
