/*
 * Inspector-authored ornament asset holding basic item data and a reference to an OrnamentType
 * asset, whose Id string it exposes as the ornament type.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Ornaments {
    [CreateAssetMenu(fileName = "Ornament", menuName = "Cent/Items/Ornament")]
    public class OrnamentData : ScriptableObject, IOrnamentData {
        [SerializeField] private BasicItemData basicData;

        [SerializeField] private OrnamentType ornamentType;

        public IBasicItemData BasicData {
            get { return basicData; }
        }

        public string OrnamentType {
            get { return ornamentType.Id; }
        }

        private void OnValidate() { }
    }
}
