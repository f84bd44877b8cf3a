/*
 * Unity asset that builds a vow screen on demand. Each call creates a fresh copy of the view
 * prefab, a model bound to the player through the entity accessor and the serialized sacrifice
 * settings, and a controller that links them with the altar selection factory.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    /// <summary>
    /// Class meant to generate a <see cref="VowSacrificeController"/> when needed.
    /// </summary>
    public class VowSacrificeFactory : ScriptableObject
    {
        [SerializeField]
        private SacrificeConfiguration sacrificeSettings;
        [SerializeField]
        private VowSacrificeView viewPrefab;
        [SerializeField]
        private AltarSelectionFactory altarSelectionFactory;
        [SerializeField]
        private EntityAccessor entityAccessor;

        /// <returns>
        /// A new <see cref="VowSacrificeController"/>.
        /// </returns>
        public VowSacrificeController MakeController()
        {
            // Instantiate clones the prefab, so each controller gets its own view object.
            VowSacrificeView view = Instantiate(viewPrefab);
            VowSacrificeModel model = new VowSacrificeModel(entityAccessor.GetPlayerAccessor(), sacrificeSettings);
            return new VowSacrificeController(view, model, altarSelectionFactory);
        }

        private void OnValidate()
        {
        }
    }
}
