/*
 * Specialization picker contract. It loads one person's display data and sets their specialization
 * and ignored flag by person id. It raises events to activate a specialization,
 * AllSpecializationsDectivating with a person id, a request for a person overview, and Closed.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;

namespace Vellezo.Cent.Camp.Training {
    public interface ISpecializationSelectionView {

        event EventHandler<ActivateSpecializationEventArgs> SpecializationActivating;

        event EventHandler<long> AllSpecializationsDectivating;

        event EventHandler Closed;

        event EventHandler<long> PersonOverviewRequested;

        void LoadPerson( SpecializationDisplayData displayData );

        void SetSpecialization( long personId, Specialization specialization );

        void SetIsIgnored( long personId, bool isIgnored );

        ICenturyPersonOverviewDisplay OpenPersonOverviewDisplay();
    }
}
