/*
 * Fills a spawned modifier tooltip with a title, one table row per modifier element and a total
 * line.
 */
using System.Linq;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.UI;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tooltips
{
  public class ModifierTooltip : MonoBehaviour
  {
    [SerializeField] private TMP_Text txtTitle;
    [SerializeField] private TMP_Text txtTotal;
    [SerializeField] private HeaderValueTable modifierElementsTable;

    public void SetTitle(string title)
    {
      txtTitle.text = title;
    }

    public void DisplayModifiers(ModifierPresentation modifierPresentation)
    {
      // Rows are appended without clearing the table, so a second call adds further rows.
      foreach(ModifierElementPresentation presentation in modifierPresentation.Details)
      {
        modifierElementsTable.AddElement(presentation.Descriptor, presentation.Modifier, true);
      }

      // With no elements, the fallback descriptor stands in for the headline's total value.
      if (modifierPresentation.Details.Any())
      {
        txtTotal.text = modifierPresentation.Headline.TotalModifierValue;
      }
      else
      {
        txtTotal.text = modifierPresentation.FallbackTotalModifierDescriptor;
      }
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(txtTitle);
      Debugs.CheckIsFilled(txtTotal);
      Debugs.CheckIsFilled(modifierElementsTable);
    }
  }
}
