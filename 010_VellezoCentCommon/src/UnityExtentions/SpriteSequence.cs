/*
 * Asset created from the asset menu that holds an ordered list of sprites, exposed read-only.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Common.UnityExtentions
{
    [CreateAssetMenu(fileName = "Sprite Sequence", menuName = "Vellezo/Sprites/Sequence")]
    public class SpriteSequence : ScriptableObject
    {
        [SerializeField]
        private Sprite[] sprites;
        public IReadOnlyCollection<Sprite> Sprites => sprites;


        private void OnValidate()
        {

        }
    }
}
