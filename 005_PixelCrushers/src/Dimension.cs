using UnityEngine;

namespace PixelCrushers
{

    /// <summary>
    /// Game dimension.
    /// </summary>
    public enum Dimension
    {
        /// <summary>
        /// Is2D is the first member, so it is the default value.
        /// </summary>
        Is2D,
        Is3D
    }
}
