/*
 * Editor-created asset that pairs a destination scene with a scene request channel.
 * GoToDestinationScene only asks the channel to open that scene by name and leaves the actual
 * loading to the channel's subscribers.
 */
using Vellezo.Cent.Common.UnityExtentions.CustomFields;
using UnityEngine;

namespace Vellezo.Cent.Common.Management
{
    [CreateAssetMenu(fileName = "Scene Changer", menuName = "Cent/Scenes/Scene Changer")]
    public class SceneChanger : ScriptableObject
    {
        [SerializeField]
        private SceneField destinationScene;
        [SerializeField]
        private SceneRequestChannel sceneRequestChannel;

        public void GoToDestinationScene()
        {
            sceneRequestChannel.OpenScene(destinationScene.SceneName);
        }

        private void OnValidate()
        {
        }
    }
}
