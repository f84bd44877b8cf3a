/*
 * Connects a nickname editor view to its model. On construction it fills the view with the
 * character's current name and nickname, then listens for the view's confirmation. A confirmed
 * nickname is written to the model and announced through NicknameAssigned.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Nickname
{
    public class NicknameEditorController
    {
        private INicknameEditorView view;
        private NicknameEditorModel model;

        public event EventHandler NicknameAssigned;

        public NicknameEditorController(INicknameEditorView view, NicknameEditorModel model)
        {
            this.view = view;
            this.model = model;

            // Setup the View data
            this.view.LoadCharacterName(model.GetCurrentCharacterName());
            this.view.LoadNickname(model.GetCurrentNickname());
            // Subscribe to the Nickname confirmation event
            this.view.NicknameConfirmed += View_NicknameConfirmed;
        }

        /// <summary>
        /// The model is updated before NicknameAssigned fires, so subscribers already see the new
        /// nickname. The event itself carries no data.
        /// </summary>
        private void View_NicknameConfirmed(object sender, string nickname)
        {
            model.AssignNickname(nickname);

            NicknameAssigned?.Invoke(this, EventArgs.Empty);
        }
    }
}
