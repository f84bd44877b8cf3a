/*
 * Editor-created asset holding an option's identifier string, which OptionOnOff uses as its
 * PlayerPrefs key; nothing here checks the identifier for emptiness or uniqueness.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Options
{
    [CreateAssetMenu(fileName = "Option Name", menuName = "Vellezo/Options/Option Name")]
    public class OptionName : ScriptableObject
    {
        [SerializeField, Tooltip("The option identifier string")]
        private string id;

        public string Id
        {
            get
            {
                return id;
            }
        }

        private void OnValidate()
        {
        }
    }
}
