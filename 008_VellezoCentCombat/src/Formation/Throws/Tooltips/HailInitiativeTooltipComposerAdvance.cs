using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Formation.Throws.Tooltips
{
	/*
	 *Scriptable Object managing the text to be displayed in tooltips for the modifiers involving the throw initiative
	 * in a Hail Throw.
	 * 
	 * This is the specialization for settings where the extremes of the difference between basic modifiers wouldn't be 
	 * considered when determining the Act in Advance.
	 */
	public class HailInitiativeTooltipComposerAdvance : HailInitiativeTooltipComposer
	{
		public override string GetFailure()
		{
			//Text: "In any other case you would use the cumulative initiative of the Hail attack. Mind that, just like in the case 
			//of melee, the Act in Advance is executed only if the difference is comprised between [-^PAR1^,^PAR1^]".

			LocalizationParameterSetter textSetter = new LocalizationParameterSetter(base.GetFailure());
			// The same PAR1 value fills both ends of the range, so the interval is symmetric
			// around zero.
			textSetter.SetParam("PAR1", hailSettings.WrongTiming);

			return textSetter.Text;
		}
	}
}
