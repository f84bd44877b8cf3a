/*
 * Shows the Caesar and Troop levels of an OpinionSet, each through its own LevelDisplay; Display
 * writes nothing else, and OnValidate checks both displays.
 */
using Vellezo.Cent.Characters.Opinions;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Opinions
{
    public class OpinionsDisplay : MonoBehaviour
    {
        [SerializeField] private LevelDisplay caesarDisplay;

        [SerializeField] private LevelDisplay troopDisplay;

        public void Display(OpinionSet opinions)
        {
            caesarDisplay.DisplayLevel(opinions.Caesar);
            troopDisplay.DisplayLevel(opinions.Troop);
        }
        
        private void OnValidate()
        {
            caesarDisplay.ThrowExceptionIfNull();
            troopDisplay.ThrowExceptionIfNull();
        }
    }
}
