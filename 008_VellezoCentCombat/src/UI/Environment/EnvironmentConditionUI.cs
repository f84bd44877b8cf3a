/*
 * Reflects one side's terrain state: a confined-space image toggled by IsConfined, and an
 * unfavourable-ground panel that is either shown with the slope coefficient or hidden.
 */
using UnityEngine;
using UnityEngine.UI;

using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.UI.Environment
{
    public class EnvironmentConditionUI : MonoBehaviour
    {
        [SerializeField] private Image imgConfinedSpace;
        [SerializeField] private UnfavourableGround unfavourableGroundDisplay;

        public void SetSideInfo(Side side)
        {
            imgConfinedSpace.gameObject.SetActive(side.IsConfined);

            // Hide also clears the slope text, so a side without unfavourable ground never shows
            // an old coefficient.
            if (side.IsUnfavourableGround)
            {
                unfavourableGroundDisplay.Show(side.SlopeCoefficient);
            }
            else
            {
                unfavourableGroundDisplay.Hide();
            }
        }

        private void OnValidate()
        {
        }
    }
}
