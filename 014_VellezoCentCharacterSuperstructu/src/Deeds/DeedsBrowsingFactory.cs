using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Creates an instance of deeds controller ready to be used in the game
    /// </summary>
    public class DeedsBrowsingFactory : ScriptableObject
    {
        [SerializeField] private EntityAccessor entityAccessor = null;

        /// <summary>
        /// Creates a controller controlling the view for displaying the deeds
        /// </summary>
        /// <param name="view">The view displaying the deeds information, tied to character presenter</param>
        public DeedsController MakeDeedsController(IDeedsView view)
        {
            // The retriever reads the player and century accessors once, when it is built, so each
            // controller keeps the ones that existed at that time.
            return new DeedsController(view, new DeedsRetriever(entityAccessor));
        }

        private void OnValidate()
        {
        }
    }
}
