/*
 * Renders one levelable value as a number, an optional graph, and a progress slider with text.
 * DisplayLevel reads the level, then passes the same wrapper to SetProgression. That method fills
 * the slider and hands the XP text to LevelProgressionText.
 */
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Levelable;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Characters.UI {
    public class LevelDisplay : MonoBehaviour {
	    [SerializeField]
	    private TMP_Text txtLevel;

	    [SerializeField]
	    private LevelGraph levelRepresentation;

	    [SerializeField]
	    private LevelProgressionText levelProgressionText;

	    [SerializeField] 
	    private Slider sldProgression;

	    [SerializeField] [Tooltip("Prepend a plus before positive level values")]
	    private bool prependPlus;

	    /// <summary>
	    /// When false, the graph is never accessed, so it can stay unassigned.
	    /// </summary>
	    [SerializeField] 
	    private bool isLevelRepresentationReq;


	    public void DisplayLevel(ILevelableWrapper levelableWrapper) {
		    int level = levelableWrapper.GetLevel();
		    txtLevel.SetText(ReadableValue.NumberToString(level, prependPlus));
		    if (isLevelRepresentationReq) {
			    levelRepresentation.SetLevel(level);
		    }
		    SetProgression(levelableWrapper);
	    }


	    private void SetProgression(ILevelableWrapper levelableWrapper) {
		    // Max is set before value so the value is not clamped to the old range; with a minimum
		    // of 0, a max of 100 and 40 current XP, the bar shows 40%.
		    sldProgression.maxValue = levelableWrapper.GetXpToNextLevel();
		    sldProgression.value = levelableWrapper.GetCurrentXp();
		    levelProgressionText.DisplayProgression(levelableWrapper);
	    }


	    private void OnValidate() {
	    }
    }
}
