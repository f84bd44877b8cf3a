/*
 * Asset holding one localizable description. Description resolves the localized text on every
 * read, and subclasses override it to build longer text.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    [CreateAssetMenu(fileName = "Element Description", menuName = "Vellezo/Descriptions/Element Description")]
    public class ElementDescription : ScriptableObject
    {
        public virtual string Description { get { return description.GetLocalizedText(); } }


        protected virtual void OnValidate()
        {
            return;
        }


        [SerializeField] private LocalizableText description;
    }
}
