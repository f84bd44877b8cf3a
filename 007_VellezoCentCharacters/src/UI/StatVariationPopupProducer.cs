/*
 * Spawns a new copy of a text prefab under this object for each stat change, showing the given
 * text. The int overload formats the number with the flag that elsewhere prepends a plus to
 * positive values, then delegates to the string overload.
 */
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI {
    public class StatVariationPopupProducer : MonoBehaviour {
	    
	    [SerializeField]
	    private TMP_Text popupMessage;


	    public void ProducePopup(string content) {
		    TMP_Text lblQuantityChangeValue = Instantiate(popupMessage, this.transform);
		    lblQuantityChangeValue.text = content;
	    }


	    public void ProducePopup(int content) {
		    ProducePopup(ReadableValue.NumberToString(content, true));
	    }

	    private void OnValidate() {
	    }
    }
}
