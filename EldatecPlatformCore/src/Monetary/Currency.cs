namespace Eldatec.Platform.Core.Monetary
{
	/// <summary>
	/// 	Represents currency options, following ISO 4217 standards.
	/// </summary>
	/// <remarks>
	/// 	The enum explicitly defines the ISO 4217 numeric codes as its values.
	/// </remarks>
	public enum Currency
	{
		/// <summary>
		/// 	United Arab Emirates Dirham - Numeric code 784
		/// </summary>
		AED = 784,

		/// <summary>
		/// 	Japanese Yen - Numeric code 392
		/// </summary>
		JPY = 392,

		/// <summary>
		/// 	Kuwaiti Dinar - Numeric code 414
		/// </summary>
		KWD = 414,

		/// <summary>
		/// 	Saudi Arabian Riyal - Numeric code 682
		/// </summary>
		SAR = 682,

		/// <summary>
		/// 	Qatari Riyal - Numeric code 634
		/// </summary>
		QAR = 634,

		/// <summary>
		/// 	Swiss Franc - Numeric code 756
		/// </summary>
		CHF = 756,

		/// <summary>
		/// 	South Korean Won - Numeric code 410
		/// </summary>
		KRW = 410,

		/// <summary>
		/// 	Mexican Peso - Numeric code 484
		/// </summary>
		MXN = 484,

		/// <summary>
		/// 	Australian Dollar - Numeric code 36
		/// </summary>
		AUD = 36,

		/// <summary>
		/// 	Canadian Dollar - Numeric code 124
		/// </summary>
		CAD = 124,

		/// <summary>
		/// 	Euro - Numeric code 978
		/// </summary>
		EUR = 978,

		/// <summary>
		/// 	British Pound Sterling - Numeric code 826
		/// </summary>
		GBP = 826,

		/// <summary>
		/// 	United States Dollar - Numeric code 840
		/// </summary>
		USD = 840
	}
}
