/*
 * Root view of the lull screen. It holds the player and enemy LullBattalionSummary panels and
 * turns each step result into text through LullMessageCreator, sending it to the matching panel.
 * The selection events (recompact, encourage, individual encourage) come only from summaryPlayer;
 * the enemy panel only displays results. The close and save buttons act only by raising
 * DestroyRequested and SaveRequested. The owner then calls Destroy, which raises Closed and
 * destroys the GameObject, and OnDestroy then unloads both summaries. LoadParticipants must
 * therefore run before the view is destroyed.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Details;
using Vellezo.Cent.Combat.Formation.Battalions.Details.UI;
using Vellezo.Cent.Combat.Formation.Lull.Messages;
using Vellezo.Cent.Common.UI.Fading;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Lull.UI
{
    public class LullView : MonoBehaviour, ILullView, IFadeoutDestroyable
    {
        [SerializeField]
        private LullBattalionSummary summaryPlayer;
        [SerializeField]
        private LullBattalionSummary summaryEnemy;
        [SerializeField]
        private BisWarningContainer bisWarner;

        [SerializeField, Space(10)]
        private LullMessageCreator messageCreator;

        [SerializeField, Space(10)]
        private BattalionDetailsLauncher detailsLauncher;

        [SerializeField, Space(10)]
        private Button btnClose;
        [SerializeField]
        private Button btnSave;

        /// <summary>
        /// These are raised with null EventArgs, so handlers must not read e.
        /// </summary>
        public event EventHandler SaveRequested;
        public event EventHandler DestroyRequested;
        public event EventHandler Closed;

        /// <summary>
        /// Forwarded through summaryPlayer to its container, so the sender seen by handlers is the
        /// container.
        /// </summary>
        public event EventHandler RecompactSelected
        {
            add { summaryPlayer.RecompactSelected += value; }
            remove { summaryPlayer.RecompactSelected -= value; }
        }
        public event EventHandler EncourageSelected
        {
            add { summaryPlayer.EncourageSelected += value; }
            remove { summaryPlayer.EncourageSelected -= value; }
        }
        public event EventHandler<IndividualEncouragementMark> IndividualEncourageSelected
        {
            add { summaryPlayer.IndividualEncourageSelected += value; }
            remove { summaryPlayer.IndividualEncourageSelected -= value; }
        }
        public event EventHandler IndividualEncourageRequested
        {
            add { summaryPlayer.IndividualEncourageRequested += value; }
            remove { summaryPlayer.IndividualEncourageRequested -= value; }
        }
        /// <summary>
        /// Forwarded to the details launcher, so BattalionDetailsOpened reaches handlers without
        /// passing through LullView.
        /// </summary>
        public event EventHandler<BattalionDetailsOpenedEventArgs> BattalionDetailsOpened
        {
            add { detailsLauncher.DetailsOpened += value; }
            remove { detailsLauncher.DetailsOpened -= value; }
        }

        /// <summary>
        /// One flag controls both buttons. The save button can still stay hidden, because only
        /// ActivateSave makes it visible.
        /// </summary>
        public void SetAllowClose(bool allow)
        {
            btnClose.interactable = allow;
            btnSave.interactable = allow;
        }

        /// <summary>
        /// Awake hides the save button, and this is the only place in the class that shows it.
        /// </summary>
        public void ActivateSave()
        {
            btnSave.gameObject.SetActive(true);
        }

        public void BisWarn()
        {
            bisWarner.ShowWarning();
        }

        public void LoadParticipants(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation)
        {
            summaryPlayer.LoadBattalion(playerFormation.Battalion);
            summaryEnemy.LoadBattalion(enemyFormation.Battalion);
        }

        public void ShowRest()
        {
            // Rest and front build one message and show the same text on both panels.
            var msg = messageCreator.RestMessage();
            summaryPlayer.DisplayRest(msg);
            summaryEnemy.DisplayRest(msg);
        }
        public void ShowFront()
        {
            var msg = messageCreator.FrontRestoreMessage();
            summaryPlayer.DisplayFront(msg);
            summaryEnemy.DisplayFront(msg);
        }

        public void ShowRotatePlayer(RotateResult result)
        {
            var messages = messageCreator.RotateMessages(result);
            summaryPlayer.DisplayRotate(messages);
        }
        public void ShowRotateEnemy(RotateResult result)
        {
            var messages = messageCreator.RotateMessages(result);
            summaryEnemy.DisplayRotate(messages);
        }
        /// <summary>
        /// An aborted rotation goes into the same rotate recap as a completed one, replacing the
        /// usual rotation messages.
        /// </summary>
        public void ShowRotateAbortedPlayer()
        {
            var messages = messageCreator.RotateAbortedMessages();
            summaryPlayer.DisplayRotate(messages);
        }
        public void ShowRotateAbortedEnemy()
        {
            var messages = messageCreator.RotateAbortedMessages();
            summaryEnemy.DisplayRotate(messages);
        }

        public void PlayerSelectableActivate(ICollection<LullSelectableStep> availableSteps)
        {
            summaryPlayer.ShowSelectableContainer(availableSteps);
        }

        public void ShowEncouragePlayer(EncourageResult result)
        {
            var messages = messageCreator.EncourageMessages(result);
            summaryPlayer.DisplayEncourage(messages);
        }
        public void ShowEncourageEnemy(EncourageResult result)
        {
            var messages = messageCreator.EncourageMessages(result);
            summaryEnemy.DisplayEncourage(messages);
        }
        /// <summary>
        /// Individual encouragement only exists on the player side, so there is no enemy variant.
        /// </summary>
        public void ShowEncourageIndividual(IndividualEncourageResult result)
        {
            var messages = messageCreator.IndividualEncourageMessages(result);
            summaryPlayer.DisplayEncourageIndividual(messages);
        }
        public void ShowRecompactPlayer(RecompactResult result)
        {
            var messages = messageCreator.RecompactMessages(result);
            summaryPlayer.DisplayRecompact(messages);
        }
        public void ShowRecompactEnemy(RecompactResult result)
        {
            var messages = messageCreator.RecompactMessages(result);
            summaryEnemy.DisplayRecompact(messages);
        }
        /// <summary>
        /// The candidates pass unfiltered down to the selection group, which keeps only those that
        /// lack impetus.
        /// </summary>
        public void OpenIndividualEncourageSelection(IEnumerable<IndividualEncouragementMark> candidates)
        {
            summaryPlayer.OpenIndividualEncourageSelection(candidates);
        }

        public void Destroy()
        {
            // Closed fires first. Unity's Destroy is deferred to the end of the frame, so
            // OnDestroy and the summary unloading run after listeners return.
            Closed?.Invoke(this, null);
            // Because of the argument, this resolves to UnityEngine.Object.Destroy, not to this
            // parameterless method.
            Destroy(this.gameObject);
        }

        // UNITY

        private void Awake()
        {
            btnClose.onClick.AddListener(RequestClose);
            btnSave.onClick.AddListener(RequestSave);

            btnSave.gameObject.SetActive(false);
        }

        private void OnDestroy()
        {
            // Both summaries must have been loaded, since UnloadBattalion does not check for a
            // loaded battalion.
            summaryPlayer.UnloadBattalion();
            summaryEnemy.UnloadBattalion();
        }

        private void RequestClose()
        {
            DestroyRequested?.Invoke(this, null);
        }

        private void RequestSave()
        {
            SaveRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {

        }
    }
}
