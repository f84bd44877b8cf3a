/*
 * Shows one side's accumulated hail damage and pops up each non-zero increase. It tracks a damage
 * register between a load and an unload.
 */
using Vellezo.Cent.Characters.UI;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Throws.UI {
    public class HailDamageView : MonoBehaviour {
        [SerializeField] private TMP_Text txtDamageSuffered;

        [SerializeField] private StatVariationPopupProducer damagePopupProducer;

        private HailDamage damageRegister;

        /// <summary>
        /// The text is refreshed on load, so it shows the current total even if no damage is ever
        /// added.
        /// </summary>
        public void LoadHailDamage(HailDamage damage) {
            this.damageRegister = damage;
            RefreshDamage();

            damageRegister.DamageAdded += DamageRegister_DamageAdded;
        }

        /// <summary>
        /// Must follow a load, since it dereferences the stored register; it detaches only the
        /// register stored by the latest load.
        /// </summary>
        public void UnloadHailDamage() {
            this.damageRegister.DamageAdded -= DamageRegister_DamageAdded;
            this.damageRegister = null;
        }

        private void DamageRegister_DamageAdded(object sender, int damageAdded) {
            // An addition of zero produces no popup and leaves the text unchanged.
            if (damageAdded == 0)
                return;

            damagePopupProducer.ProducePopup(damageAdded);
            RefreshDamage();
        }

        private void RefreshDamage() {
            txtDamageSuffered.SetText(Common.Utils.ReadableValue.NumberToString(damageRegister.Damage));
        }

        private void OnValidate() {
            return;
        }
    }
}
