/*
 * Inspector-authored armor asset whose serialized fields, grouped under headers, back the abstract
 * getters of ArmorData. Material quality comes from the basic item data's quality benchmark
 * instead of a field of its own. The asset menu entry lets designers create instances, and Unity's
 * validation callback forwards to the basic data.
 */
using Vellezo.Cent.Items.Armors.Formation;
using Vellezo.Cent.Items.Penalties;
using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.Items.Armors {
    [CreateAssetMenu(fileName = "Standard Armor", menuName = "Cent/Items/Armor Standard")]
    public class ArmorDataStandard : ArmorData {
        [SerializeField] private BasicItemData basicData;

        /// <summary>
        /// FormerlySerializedAs makes Unity load values serialized under the name cover into this
        /// field.
        /// </summary>
        [Header("Bypass Difficulty")]
        [SerializeField, FormerlySerializedAs("cover")]
        private BypassDifficulty bypassDifficulty;

        [Header("Penalties")]
        [SerializeField] private ItemPenalty penalties;

        [Header("Protection")]
        [SerializeField] private int damageProtection;
        [SerializeField] private int antiArmorResistance;

        [Header("Other")]
        [SerializeField, Tooltip("Indicates if the armor is made of metal. Will determine, for example, which sound to play when it's hit")]
        private bool isMetal;
        [SerializeField] private ArmorPermissionType permissionType;

        [Header("Formation")]
        [SerializeField] private FormationProtection formationValues;

        public override IBasicItemData BasicData {
            get { return basicData; }
        }

        public override IBypassDifficulty BypassDifficulty {
            get { return bypassDifficulty; }
        }

        public override IItemPenalty Penalties {
            get { return penalties; }
        }

        public override int DamageProtection {
            get { return damageProtection; }
        }

        public override int AntiArmorResistance {
            get { return antiArmorResistance; }
        }

        /// <summary>
        /// There is no own field here: the value is the BaseQuality of basicData's
        /// QualityBenchmark, so editing the benchmark changes it.
        /// </summary>
        public override int MaterialQuality {
            get { return basicData.QualityBenchmark.BaseQuality; }
        }

        public override bool IsMetal {
            get { return isMetal; }
        }

        /// <summary>
        /// Exposes only the Id string of the referenced permission type asset.
        /// </summary>
        public override string PermissionType {
            get { return permissionType.Id; }
        }

        public override IFormationProtection FormationValues {
            get { return formationValues; }
        }

        /// <summary>
        /// Unity calls this in the editor when the asset loads or an inspector value changes. The
        /// asset name is passed on to basicData.
        /// </summary>
        private void OnValidate() {
            basicData.OnValidate(name);
        }
    }
}
