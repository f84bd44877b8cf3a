/*
 * Plays a transition narration when the scene starts, then loads the destination scene once the
 * context detector reports that the context has resumed. Awake subscribes before Start begins
 * narration, so a resume raised during narration is caught.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Management;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Vellezo.Cent.Interlude
{
    [RequireComponent(typeof(IGameContext))]
    public class Interlude : MonoBehaviour
    {
        /// <summary>
        /// All three references must be set in the Inspector; a null one throws in Awake or Start.
        /// </summary>
        [SerializeField]
        NarrationAbstract transitionNarration = null;
        [SerializeField]
        SceneChanger nextScene = null;
        [SerializeField]
        GameContextDetector gameContextDetector = null;


        void Awake()
        {
            gameContextDetector.ContextResumed += GameContextDetector_ContextResumed;
        }

        void Start()
        {
            transitionNarration.StartNarration();
        }

        private void GameContextDetector_ContextResumed(object sender, EventArgs e)
        {
            nextScene.GoToDestinationScene();
        }

        private void OnValidate()
        {
        }

    }
}
