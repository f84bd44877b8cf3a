/*
 * Contract for the century summary screen. It shows the unit size, cohort and legion, and
 * attributes. It also shows six skills, each with an initial value, a potential and a description,
 * plus navigation and opening and closing.
 */
using Vellezo.Cent.Characters.Attributes;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public interface ICenturySummaryView
    {
        void DisplaySize(int size);
        void DisplayAffiliation(string cohort, string legion);
        void DisplayAttributes(IAttributeSet attributes);
        void DisplayArtillery(int initial, int potential, string description);
        void DisplayEngineering(int initial, int potential, string description);
        void DisplayDiscipline(int initial, int potential, string description);
        void DisplayJavelin(int initial, int potential, string description);
        void DisplayShield(int initial, int potential, string description);
        void DisplaySword(int initial, int potential, string description);
        ICreationNavigator Navigator { get; }
        void Close();
        void Open();
    }
}
