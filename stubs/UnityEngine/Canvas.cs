// Stand-in for the engine's Canvas and CanvasGroup: nothing is drawn; visibility and interactability are kept.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        [SerializeField] private float m_ScaleFactor = 1f;

        public float scaleFactor { get { return m_ScaleFactor; } }

        /// <summary>Brings every canvas layout up to date; nothing is laid out here, so there is nothing to do.</summary>
        public static void ForceUpdateCanvases()
        {
        }
    }

    /// <summary>
    /// Alpha 0 hides the children (EngineHost.Screen); interactable false disables their Selectables;
    /// blocksRaycasts false lets pointer events pass by them.
    /// </summary>
    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] private float m_Alpha = 1f;
        [SerializeField] private bool m_Interactable = true;
        [SerializeField] private bool m_BlocksRaycasts = true;

        public float alpha { get { return m_Alpha; } set { m_Alpha = Mathf.Clamp01(value); } }

        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

        public bool blocksRaycasts { get { return m_BlocksRaycasts; } set { m_BlocksRaycasts = value; } }

        /// <summary>Whether an enabled CanvasGroup on go or above it fails the test.</summary>
        internal static bool AnyAbove(GameObject go, System.Func<CanvasGroup, bool> fails)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                foreach (CanvasGroup g in t.GetComponents<CanvasGroup>())
                {
                    if (g.enabled && fails(g))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
