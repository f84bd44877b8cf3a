/*
 * Name entry screen. Each of the three name parts raises its own string-changed event, and
 * ShowExistingName fills all three at once. The view also shows the character's attributes along
 * with current and potential skills.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Name
{
    public interface INameSelectionView
    { 
        event EventHandler<string> CognomenChanged;
        event EventHandler<string> NomenChanged;
        event EventHandler<string> PraenomenChanged;

        ICreationNavigator Navigator { get; }

        void Open();

        void Close();

        void ShowExistingName(string praenomen, string nomen, string cognomen);

        void RefreshAttributes(IAttributeSet attributes);

        void RefreshSkills(IReadableLegionarySkillSet skills, IReadableLegionarySkillSet potentialskills);
    }
}
