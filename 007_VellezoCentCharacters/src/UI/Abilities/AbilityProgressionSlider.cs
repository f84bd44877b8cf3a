using Vellezo.Cent.Levelable;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Characters.UI.Abilities
{
    /// <summary>
    /// Slider indicating how advanced the Character in a certain Ability is towards gaining a level in it
    /// </summary>
    public class AbilityProgressionSlider : MonoBehaviour
    {
        //slider that indicates the progress/advance towards the increment of the Ability of a Character
        [SerializeField] private Slider sldProgression = default;

        //text display of the Levelable ability progression
        [SerializeField] private LevelProgressionText levelProgressionText = default;


        /// <summary>
        /// Displays the progression of the Level in the given Ability, using its current state and the progress towards the next increment
        /// </summary>
        /// <param name="levelable">The Abiliy held by a Character</param>
        public void DisplayProgression(ILevelableWrapper levelable)
        {
            //display through a slider
            sldProgression.maxValue = levelable.GetXpToNextLevel();
            // The maximum is the XP needed for the next level and the value is the current XP. For
            // example, 30 of 120 fills the slider a quarter of the way.
            sldProgression.value = levelable.GetCurrentXp();

            //updates the text as well
            levelProgressionText.DisplayProgression(levelable);
        }

        
        // -- Editor functions --

        private void OnValidate()
        {
        }
    }
}
