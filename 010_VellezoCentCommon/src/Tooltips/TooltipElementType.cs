/*
 * Display style of a tooltip element: normal, headline or lesser.
 */
namespace Vellezo.Cent.Common.Tooltips
{
    public enum TooltipElementType
    {
        Normal,
        Headline,
        Lesser
    }
}
