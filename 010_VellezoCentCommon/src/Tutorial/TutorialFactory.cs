/*
 * Asset that builds a ready tutorial: each MakeController call instantiates the view prefab under
 * the container's transform, wraps the content in a fresh model and creates a controller, whose
 * constructor shows the first page at once.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using Vellezo.Cent.Common.UI.Tutorial;
    using UnityEngine;

    [CreateAssetMenu(fileName = "Tutorial Factory", menuName = "Vellezo/Tutorial/Factory")]
    public class TutorialFactory : ScriptableObject
    {
        [SerializeField]
        private TutorialView viewPrefab = null;
        [SerializeField]
        [Tooltip("The specific tutorial that must be created")]
        private TutorialContent tutorialContent = null;

        public TutorialController MakeController(TutorialContainer container)
        {
            TutorialView viewInstance = Instantiate(this.viewPrefab, container.Transform);
            TutorialModel model = new TutorialModel(this.tutorialContent);
            var tutorial = new TutorialController(viewInstance, model);
            return tutorial;
        }

        private void OnValidate()
        {
        }
    }
}
