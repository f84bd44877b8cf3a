/*
 * Extends the base expertise view with three more adjusters for the Player and a frame for extra
 * points. Extra-point calls are passed straight to that frame.
 */
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Expertise
{
    /* Concrete assignment/upgrade view for player expertise attributes. */
    public class ExpertiseAssignmentViewPlayer : ExpertiseAssignmentView, IExpertiseAssignmentViewPlayer
    {
        [SerializeField]
        private ExpertiseAbilityAdjustement adjusterCharisma = null;

        [SerializeField]
        private ExpertiseAbilityAdjustement adjusterAwareness = null;
        
        [SerializeField]
        private ExpertiseAbilityAdjustement adjusterIntellect = null;


        [SerializeField]
        // Extra points description (extra description)
        private ExpertiseExtraDescription extraPointsDescription = null;


        // ======
        public IExpertiseAbilityAdjustement AdjusterCharisma => adjusterCharisma;

        public IExpertiseAbilityAdjustement AdjusterAwareness => adjusterAwareness;

        public IExpertiseAbilityAdjustement AdjusterIntellect => adjusterIntellect;



        /// <summary>
        /// The choice of text is made by ExpertiseExtraDescription: a positive count fills a
        /// template, and zero or less shows a failure message.
        /// </summary>
        public void PublishExtraPoints(int extraPoints)
        {
            extraPointsDescription.PublishExtraPoints(extraPoints);
        }


        /// <summary>
        /// After this the text object stays inactive, and PublishExtraPoints does not reactivate
        /// it.
        /// </summary>
        public void HideExtraPoints()
        {
            extraPointsDescription.HideExtraPoints();
        }


        /// <summary>
        /// Checks only the four references added by this class; the five base adjusters are checked
        /// in ExpertiseAssignmentView.
        /// </summary>
        private void OnValidate()
        {
            this.AssertFieldNotNull(nameof(adjusterCharisma), adjusterCharisma);

            this.AssertFieldNotNull(nameof(adjusterAwareness), adjusterAwareness);

            this.AssertFieldNotNull(nameof(adjusterIntellect), adjusterIntellect);

            
            this.AssertFieldNotNull(nameof(extraPointsDescription), extraPointsDescription);
        }
    }
}
