/*
 * Shows a discontent meter on a slider with two warning images. Awake sets the slider's range from
 * the configuration and hides both images. LoadDiscontent subscribes to a meter's
 * DiscontentChanged event. Each change updates the images and animates the slider toward the
 * meter's current value. UnloadDiscontent detaches the handler again.
 */
using Vellezo.Cent.CharacterSuperstructure.Foraging;
using Vellezo.Cent.Common.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Foraging
{
            public class DiscontentDisplay : MonoBehaviour
            {
                [SerializeField] private DepictedProgressionSlider sldDiscontent;
                
                [Space]
                [SerializeField, Tooltip("Warning image shown when discontent is increasing")] 
                private Image imgIncreasing;
                [SerializeField, Tooltip("Warning image shown when discontent is maxed out")] 
                private Image imgMaxedOut;
                
                [Space]
                [SerializeField] private DiscontentConfiguration settings;
        
                /// <summary>
                /// Null until LoadDiscontent is called. The change handler reads Discontent from
                /// it, so it has to stay set for as long as the handler is subscribed.
                /// </summary>
                private DiscontentMeter currentMeter;


                public void LoadDiscontent(DiscontentMeter discontentMeter)
                {
                    currentMeter = discontentMeter;
                    currentMeter.DiscontentChanged += CurrentMeter_DiscontentChanged;
                }

                public void UnloadDiscontent()
                {
                    // Returns early when nothing is loaded, so calling this twice, or before any
                    // load, does nothing.
                    if (currentMeter == null) return;
                    
                    currentMeter.DiscontentChanged -= CurrentMeter_DiscontentChanged;
                    currentMeter = null;
                }
                
                
                private void Awake()
                {
                    sldDiscontent.InitInterval(settings.DiscontentMin, settings.DiscontentMax);
                
                    imgIncreasing.gameObject.SetActive(false);
                    imgMaxedOut.gameObject.SetActive(false);

                }

                private void CurrentMeter_DiscontentChanged(object sender, (bool isMaxedOut, int discontentChange) e)
                {
                    // Shown only for a strictly positive change. A change of 0 or less hides it;
                    // for example, -3 turns it off.
                    imgIncreasing.gameObject.SetActive(e.discontentChange > 0);
                    imgMaxedOut.gameObject.SetActive(e.isMaxedOut);
                    
                    // The slider target comes from the meter's current Discontent, not from the
                    // event's change amount. Each event starts a new coroutine on this component,
                    // and that needs its GameObject to be active.
                    StartCoroutine(sldDiscontent.DepictCurrentValue(currentMeter.Discontent));
                }


                #region EditorOnly

                private void OnValidate()
                {
                }
                #endregion
            }
}
