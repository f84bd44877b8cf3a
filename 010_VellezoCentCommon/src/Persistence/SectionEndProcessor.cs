/*
 * Waits once for a section's Finished event, then unsubscribes and asks the scene changer to go to
 * its destination. Because it unsubscribes first, a second Finished event starts no further scene
 * change.
 */
using Vellezo.Cent.Common.Management;
using System;

namespace Vellezo.Cent.Common.Persistence
{
    public class SectionEndProcessor
    {
        private SceneChanger afterSectionChanger;
        private ILoadableSection section;

        public SectionEndProcessor(SceneChanger afterCampChanger, ILoadableSection section)
        {
            afterSectionChanger = afterCampChanger;
            this.section = section;

            this.section.Finished += Section_Finished;
        }

        private void Section_Finished(object sender, EventArgs e)
        {
            section.Finished -= Section_Finished;
            afterSectionChanger.GoToDestinationScene();
        }
    }
}
