/*
 * Writes a levelable's XP progress into two labels, using a localized template whose VAL parameter
 * receives a number.
 */
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI {
    public class LevelProgressionText : MonoBehaviour {
	    
	    [SerializeField]
	    private TMP_Text txtCurrentXp;

	    [SerializeField]
	    private TMP_Text txtLevelSize;

	    [SerializeField]
	    private LocalizableText xpQuantityTemplate;


	    public void DisplayProgression(ILevelableWrapper levelable) {
		    int nextLevelXp = levelable.GetXpToNextLevel();
		    int currentXp = levelable.GetCurrentXp();
		    
		    // Below max level, current XP appears as a plain number and the second label gets the
		    // template filled with the next-level amount, for example 40 and the template with
		    // 100.
		    if (!levelable.IsMaxLevel()) {
			    LocalizationParameterSetter xpQuantityTemplateSetter = new LocalizationParameterSetter(xpQuantityTemplate.GetLocalizedText());
			    xpQuantityTemplateSetter.SetParam("VAL", nextLevelXp);
			    
			    txtCurrentXp.SetText(ReadableValue.NumberToString(currentXp, false));
			    txtLevelSize.SetText(xpQuantityTemplateSetter.Text);
			    return;
		    }
		    // At max level, current XP goes through the template instead and the level-size label
		    // shows a dash.
		    LocalizationParameterSetter lvlSameAsCurrent = new LocalizationParameterSetter(xpQuantityTemplate.GetLocalizedText());
		    lvlSameAsCurrent.SetParam("VAL", currentXp);
            txtCurrentXp.SetText(lvlSameAsCurrent.Text);
		    txtLevelSize.SetText("-");
	    }

	    
	    private void OnValidate() {
	    }
    }
}
