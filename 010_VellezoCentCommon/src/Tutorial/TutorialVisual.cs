/*
 * Component type marking prefabs used as the visual part of a tutorial section.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using UnityEngine;

    public class TutorialVisual : MonoBehaviour
    {
    }
}
