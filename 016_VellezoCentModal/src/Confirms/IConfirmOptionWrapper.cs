namespace Vellezo.Cent.Modal.Confirms
{
	/// <summary>
	/// Allow to use options by name.
	/// </summary>
	public interface IConfirmOptionWrapper
	{
		/// <summary>
		/// Enable option with option name
		/// </summary>
		void EnableConfirm(string stopOptionName);

		/// <summary>
		/// Disable confirm option with option name
		/// </summary>
		void StopConfirm(string stopOptionName);

		/// <summary>
		/// Is true when this option is disabled
		/// </summary>
		bool IsConfirmStopped(string stopOptionName);

		/// <summary>
		/// Is true when stopOptionName is null or empty
		/// </summary>
		bool IsNullOptionName(string stopOptionName);
	}
}
