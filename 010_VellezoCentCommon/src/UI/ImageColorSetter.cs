using Vellezo.Cent.Common.General;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Component for GameObjects containing an attached <see cref="Image"/>
    /// so that its color can be set from a shared variable on Awake
    /// </summary>
    
    public class ImageColorSetter : MonoBehaviour
    {
        [SerializeField] private Image image;
        [SerializeField] private SharedColor color;

        private void Awake()
        {
            // The color is read once on Awake; later changes to the shared color are not applied.
            image.color = color.Color;
        }

        private void OnValidate()
        {
        }
    }
}
