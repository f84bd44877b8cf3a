/*
 * Shows administration, nurturing and duties as integer scores, and education through an
 * EducationDisplayInfo.
 */
namespace Vellezo.Cent.Camp.Training {
    public interface IActivitiesStatusView {

        void ShowAdministration( int score );

        void ShowNurturing( int score );

        void ShowDuties( int score );

        void ShowEducation( EducationDisplayInfo displayData );
    }
}
