/*
 * Lists selectable character encodings, each pinned to an explicit integer value that survives
 * member reordering.
 */
namespace PixelCrushers
{
    /// <summary>
    /// Character encoding methods.
    /// </summary>
    public enum EncodingType
    {
        Default = 0,
        ASCII = 1,
        Unicode = 2,
        UTF7 = 3,
        UTF8 = 4,
        UTF32 = 5,
        ISO_8859_1 = 6
    }
}
