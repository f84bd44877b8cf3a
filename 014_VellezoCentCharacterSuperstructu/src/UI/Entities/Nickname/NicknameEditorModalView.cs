/*
 * Modal view that shows a character's name and lets the user edit a nickname through a name input.
 * It reports results only through two events. Confirming raises NicknameConfirmed with the input's
 * current text and then asks to be closed. Closing only raises DestroyRequested, so the actual
 * removal is left to whoever listens and later calls Destroy. Button listeners are attached in
 * Awake, so the buttons do nothing before the component has woken.
 */
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.CharacterSuperstructure.Entities.Nickname;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Name;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Nickname
{
    public class NicknameEditorModalView : MonoBehaviour, IFadeoutDestroyable, INicknameEditorView
    {
        [SerializeField] private TMP_Text txtCharacterName;
        
        [SerializeField] private NameInput nicknameInput;

        [SerializeField] private Button btnConfirm;
        [SerializeField] private Button btnClose;

        public event EventHandler DestroyRequested;
        public event EventHandler<string> NicknameConfirmed;

        public void Destroy()
        {
            // Destroys the whole GameObject, not just this component, so the modal's hierarchy
            // goes with it.
            Destroy(gameObject);
        }

        public void LoadCharacterName(string characterName)
        {
            txtCharacterName.SetText(characterName);
        }

        public void LoadNickname(string nickname)
        {
            nicknameInput.FeedName(nickname);
        }

        private void Awake()
        {
            btnConfirm.onClick.AddListener(Confirm);
            btnClose.onClick.AddListener(Close);
        }

        private void Confirm()
        {
            // The nickname is read at the moment of confirmation and raised before the close
            // request, so listeners receive it before any teardown that DestroyRequested may
            // trigger.
            NicknameConfirmed?.Invoke(this, nicknameInput.CurrentName);
            Close();
        }

        private void Close()
        {
            // Nothing is destroyed here; removal happens only if a listener reacts, for example by
            // calling Destroy.
            DestroyRequested?.Invoke(this, EventArgs.Empty);
        }

        private void OnValidate()
        {
            
        }
    }
}
