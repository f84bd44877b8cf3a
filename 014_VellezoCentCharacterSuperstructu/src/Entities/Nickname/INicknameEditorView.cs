/*
 * Nickname editor. It is loaded with the character name and a nickname, and it raises either a
 * confirmed event carrying a string or a destroy request.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Nickname
{
    public interface INicknameEditorView
    {
        event EventHandler DestroyRequested;
        event EventHandler<string> NicknameConfirmed;

        void LoadCharacterName(string characterName);

        void LoadNickname(string nickname);
    }
}
