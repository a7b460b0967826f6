namespace Eldatec.Platform.Core.Monetary
{
	/// <summary>
	/// 	Defines the placement position of the currency symbol relative to the amount.
	/// </summary>
	public enum CurrencyPlacement
	{
		/// <summary>
		/// 	Places the currency symbol before the amount (e.g., $100).
		/// </summary>
		Prefix,

		/// <summary>
		/// 	Places the currency symbol after the amount (e.g., 100$).
		/// </summary>
		Suffix
	}
}
