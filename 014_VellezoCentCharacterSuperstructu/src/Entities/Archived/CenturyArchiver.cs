/*
 * Turns a live Century into an ArchivedCentury and appends it to a shared ArchivedCenturySet.
 * ArchiveCentury first applies any enqueued knockouts and then copies the century's size figures
 * into a CenturySizePlain. It converts the surviving principales and notable individuals into
 * ArchivedLegionary entries and stores them alongside the fallen, who are already archived.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class CenturyArchiver
    {
        private ArchivedCenturySet pastCenturies;



        public CenturyArchiver(ArchivedCenturySet pastCenturies)
        {
            this.pastCenturies = pastCenturies;
        }



        public void ArchiveCentury(Century centuryToArchive)
        {
            // Numbering is one-based and is taken before the century is added; with two archived
            // centuries, the new one gets number 3.
            int centuryNumber = pastCenturies.Centuries.Count + 1;
            // Must run before the size is read, so that RemainingMen and KoCount include knockouts
            // still waiting in the queue.
            CompletePending(centuryToArchive);
            var attributes = centuryToArchive.ContainedUnit.Attributes;
            var skills = centuryToArchive.ContainedUnit.Skills;
            var centurySkills = centuryToArchive.CenturySkills;
            CenturySizePlain centurySize = new CenturySizePlain(centuryToArchive.Size.RemainingMen);
            centurySize.KoCount = centuryToArchive.Size.KoCount;
            centurySize.Reinforcements = centuryToArchive.Size.Reinforcements;
            centurySize.TimesReinforced = centuryToArchive.Size.TimesReinforced;
            var remainingVeterani = new List<ArchivedLegionary>();
            CenturyPersonSet personSet = centuryToArchive.CenturyPeople;
            // A principalis may be null when the post is empty; AddPrincipalis skips nulls, so the
            // remaining list holds only filled posts, followed by notable individuals.
            AddPrincipalis(remainingVeterani, personSet.Optio);
            AddPrincipalis(remainingVeterani, personSet.Signifer);
            AddPrincipalis(remainingVeterani, personSet.Tesserarius);
            foreach (var legionary in personSet.NotableIndividuals)
            {
                remainingVeterani.Add(new ArchivedLegionary(legionary));
            }
            var fallenVeterani = new List<ArchivedLegionary>();
            // Fallen legionaries are already ArchivedLegionary objects and are added as they are.
            foreach (var legionary in centuryToArchive.FallenPeople.FallenLegionaries)
            {
                fallenVeterani.Add(legionary);
            }
            ArchivedCentury archivedCentury = new ArchivedCentury(centuryNumber, attributes, skills, centurySkills, centurySize,
                centuryToArchive.Affiliation, remainingVeterani, fallenVeterani);
            pastCenturies.AddCentury(archivedCentury);



            void AddPrincipalis(List<ArchivedLegionary> archivedLegionaries, Principalis principalis)
            {
                if (principalis != null)
                {
                    archivedLegionaries.Add(new ArchivedLegionary(principalis));
                }
            }
        }

        private void CompletePending(Century century)
        {
            century.Size.ApplyEnqueuedKo();
        }
    }
}
