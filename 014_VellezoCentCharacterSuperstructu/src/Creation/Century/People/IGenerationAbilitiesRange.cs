/*
 * Supplies a MinMaxInt range for each of the thirteen abilities used in person generation: nine
 * attributes, then the skills Sword, Shield, Javelin and Discipline. IPersonGenerationView has one
 * selector for each of these thirteen abilities.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{

    public interface IGenerationAbilitiesRange
    {
        MinMaxInt GetStrengthRange();
        MinMaxInt GetConstitutionRange();
        MinMaxInt GetEnduranceRange();
        MinMaxInt GetQuicknessRange();
        MinMaxInt GetCoordinationRange();
        MinMaxInt GetCharismaRange();
        MinMaxInt GetAwarenessRange();
        MinMaxInt GetIntellectRange();
        MinMaxInt GetBraveryRange();
        MinMaxInt GetSwordRange();
        MinMaxInt GetShieldRange();
        MinMaxInt GetJavelinRange();
        MinMaxInt GetDisciplineRange();
    }

}
