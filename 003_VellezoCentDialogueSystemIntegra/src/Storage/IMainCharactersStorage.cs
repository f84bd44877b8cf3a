using Vellezo.Cent.Characters;
using System.Collections.Generic;

namespace Vellezo.Cent.DialogueSystemIntegration.Storage
{
    /// <summary>
    /// The characters in the current conversation; the first is the lead.
    /// </summary>
    public interface IMainCharactersStorage
    {
        IReadOnlyCollection<Character> MainCharacters { get; }
        Character Lead { get; }
        void AddMainCharacter(Character character);
        void ClearMainChars();
    }
}
