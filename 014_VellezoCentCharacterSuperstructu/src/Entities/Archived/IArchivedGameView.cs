/*
 * Archived game screen for an archived character. It shows the name, the KO cause, a demoted mark,
 * attributes, skills, traits, opinions and rank. It exposes four sub-view openers: altars, deeds,
 * wealth and centuries. Closing has separate request and confirm events, with AskCloseConfirm to
 * prompt and Close to shut the view. Saving is requested by event, and SaveControlActivation turns
 * its control on or off.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Sacrifices;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public interface IArchivedGameView
    {
        event EventHandler SaveRequested;
        event EventHandler CloseRequested;
        event EventHandler CloseConfirmed;

        ISubViewOpenerAltars OpenerAltars { get; }
        ISubViewOpenerDeeds OpenerDeeds { get; }
        ISubViewOpenerArchivedWealth OpenerArchivedWealth { get; }
        ISubViewOpenerArchivedCenturies OpenerArchivedCenturies { get; }

        void SaveControlActivation(bool activate);

        void AskCloseConfirm();

        void Close();

        void SetName(ICharacterName name);

        void SetKoCause(IHealthLossCause koCause);

        void SetDemoted();

        void SetAttributes(IAttributeSet attributes);

        void SetSkills(ISkillSet skills);

        void SetTraits(PlainTraitSet traits);

        void SetOpinions(PlainOpinionSet opinions);

        void SetRank(string rank);
    }
}
