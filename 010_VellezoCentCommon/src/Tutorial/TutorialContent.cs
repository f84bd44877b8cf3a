/*
 * Asset listing a tutorial's pages in order and turning a page index into that page's
 * presentation.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using UnityEngine;

    [CreateAssetMenu(fileName = "Tutorial Content", menuName = "Vellezo/Tutorial/Content")]
    public class TutorialContent : ScriptableObject
    {
        [SerializeField]
        [Tooltip("The pages composing the tutorial")]
        private TutorialPage[] pages = null;

        public int TotalPages => this.pages.Length;

        /// <summary>
        /// Any failure, such as an index outside the array or a page whose GetPresentation throws,
        /// returns a one-section placeholder with a not-found message and no visual; with 3 pages,
        /// index 3 yields that placeholder.
        /// </summary>
        public TutorialPagePresentation GetByIndex(int index)
        {
            try
            {
                return this.pages[index].GetPresentation();
            }
            catch
            {
                return new TutorialPagePresentation(
                        new TutorialSectionPresentation[]
                        {
                            new TutorialSectionPresentation(
                                "[Tutorial section not found]",
                                visualPrefab: null)
                        });
            }
        }

        /// <summary>
        /// With 3 pages, index 2 gives true and index 3 gives false.
        /// </summary>
        public bool HasPage(int index)
        {
            return (this.pages.Length > index);
        }
    }
}
