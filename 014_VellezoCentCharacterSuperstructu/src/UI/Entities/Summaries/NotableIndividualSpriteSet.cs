/*
 * Asset holding the two sprites a notable individual slot swaps between, exposed read-only through
 * Present and Empty.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class NotableIndividualSpriteSet : ScriptableObject
    {
        [SerializeField, Tooltip("Sprite used for slots where a Notable Individual is present")]
        private Sprite present;

        [SerializeField, Tooltip("Sprite used for slots where a Notable Individual is not present")]
        private Sprite empty;

        public Sprite Present => present; 

        public Sprite Empty => empty; 

        private void OnValidate()
        {
            
        }
    }
}
