// Copy of the namespace SimphonyPosApiWeb block at schemas/micros/com/RESPOS/ResPosAPI_CheckSummaryWithSeats.cs:419-537.
// That file is left out of the build with the rest of the second RESPOS copy (see Pos.csproj); these EGateway enums are used here.
namespace SimphonyPosApiWeb
{

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
	public enum EAccountDataSource
	{
		
		SOURCE_UNDEFINED,
		
		MAGNETIC_STRIPE,
		
		RFID_TRACK_DATA_RULES,
		
		RFID_M_CHIP_RULES,
		
		MANUALLY_KEYED_TRACK_1_CAPABLE,
		
		MANUALLY_KEYED_TRACK_2_CAPABLE,
		
		MANUALLY_KEYED_NO_CARD_READER,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
	public enum EAccountType
	{
		
		ACCOUNT_TYPE_UNDEFINED,
		
		CHECKING,
		
		SAVINGS,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
	public enum EConfigurationInfoType
	{
		
		UNDEFINED,
		
		MENUITEMDEFINITIONS,
		
		MENUITEMPRICE,
		
		MENUITEMCLASS,
		
		SERVICECHARGE,
		
		DISCOUNTDEFINITIONS,
		
		TENDERMEDIA,
		
		ORDERTYPE,
		
		FAMILYGROUP,
		
		MAJORGROUP,
		
		REVENUECENTERPARAMETER,
		
		REVENUECENTERS,
		
		INTERFACES,
		
		MENUITEMMASTERS,
		
		SERVINGPERIODS,
		
		CURRENCY,
		
		VERSION,
		
		EMPLOYEES,
		
		TABLES,
		
		LANGUAGEINFORMATION,
		
		MENULEVEL,
		
		MENUITEMSLU,
		
		MAINMENULEVEL,
		
		SUBMENULEVEL,
		
		EVENTTYPES,
		
		EVENTSUBTYPES,
		
		EVENTDEFINITIONS,
		
		TAX,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
	public enum EPaymentDirective
	{
		
		NO_E_PAYMENT,
		
		CREDIT_AUTHORIZE_ONLY,
		
		CREDIT_AUTHORIZE_AND_PAY,
		
		DEBIT_AUTHORIZE_ONLY,
		
		DEBIT_AUTHORIZE_AND_PAY,
		
		STORED_VALUE_CARD_AUTHORIZE,
		
		STORED_VALUE_CARD_REDEEM,
		
		GET_DEBIT_CANCEL_VOUCHER,
	}
}
