namespace Vellezo.Cent.Modal.Confirms
{
	/// <summary>
	/// Define & store local confirm dialog data. Is complete by multilingual and shared accessing
	/// </summary>
	public interface IConfirmData
	{
		string Question { get; }

		/// <summary>
		/// This names the option that IConfirmOptionWrapper uses to check or stop the confirmation.
		/// </summary>
		string StopShowingOptionName { get; }
	}
}
