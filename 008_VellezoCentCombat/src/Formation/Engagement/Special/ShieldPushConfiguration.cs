/*
 * Holds the designer-set numbers for the Shield Push special order as a Unity asset: extra
 * fatigue, a bonus to Press the Advantage damage, and the shared base settings.
 * SpecialOrderShieldPush exposes them through IShieldPushConfiguration.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class ShieldPushConfiguration : ScriptableObject, IShieldPushConfiguration
    {
        [SerializeField] [Tooltip("The Fatigue of the formation using this Special Order will be further increased by this value")]
        private int additionalFatigue = default;
        [SerializeField] [Tooltip("Further damage applied to successful attempts to Press the Advantage")]
        private int damageBonus = default;
        [Header("Base special order")]
        [SerializeField] private SpecialOrderConfiguration baseSettings = default;

        public int AdditionalFatigue => additionalFatigue;

        public int DamageBonus => damageBonus;

        public ISpecialOrderConfiguration BaseSettings => baseSettings;

        private void OnValidate()
        {

        }
    }
}
