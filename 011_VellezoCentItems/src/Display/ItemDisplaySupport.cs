/*
 * Asset bundling the localized field-name and weapon-type tables. It also builds a titled data
 * group from an item's four penalty values.
 */
using Vellezo.Cent.Items.Penalties;
using UnityEngine;

namespace Vellezo.Cent.Items.Display {
    public class ItemDisplaySupport : ScriptableObject, IItemDisplaySupport {
        [SerializeField] private ItemFieldTable itemFields;
        [SerializeField] private WeaponTypeNameTable weaponTypeNames;

        public IItemFieldTable ItemFields {
            get { return itemFields; }
        }

        public IWeaponTypeNameTable WeaponTypeNames {
            get { return weaponTypeNames; }
        }

        public ItemDataGroup MakePenaltiesDataGroup(IItemPenalty penalties) {
            var dataGroup = new ItemDataGroup(itemFields.Penalties);

            AddPenalty(dataGroup, itemFields.Endurance, penalties.Endurance);
            AddPenalty(dataGroup, itemFields.Quickness, penalties.Quickness);
            AddPenalty(dataGroup, itemFields.Coordination, penalties.Coordination);
            AddPenalty(dataGroup, itemFields.Awareness, penalties.Awareness);

            return dataGroup;
        }

        /// <summary>
        /// Only exactly zero is skipped, so negative penalties still show. With all four at zero
        /// the group is empty, and ItemTextInfo.AddDataGroup leaves it out.
        /// </summary>
        private void AddPenalty(ItemDataGroup dataGroup, string penaltyName, int penaltyValue) {
            if (penaltyValue == 0) {
                return;
            }

            dataGroup.AddDatum(ItemDatumFactory.MakeDatum(penaltyName, penaltyValue));
        }
    }
}
