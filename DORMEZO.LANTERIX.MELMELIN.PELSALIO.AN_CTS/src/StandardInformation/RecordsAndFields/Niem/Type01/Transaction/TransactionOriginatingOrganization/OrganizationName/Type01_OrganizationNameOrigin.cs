/*
 * Type 1 form of the organization name element, built on OrganizationNameBase. Its value
 * descriptions are an Info_01_017_DAN_2011 created with the code "OAN".
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionOriginatingOrganization.OrganizationName
{
	public class Type01_OrganizationNameOrigin : OrganizationNameBase
	{
		public Type01_OrganizationNameOrigin()
		{
		}

		/// <summary>
		/// Takes no record type from the caller: it always passes
		/// Type01PackageInformationRecord_2011.RecType, unlike Type01_OrganizationIdentification,
		/// which receives one.
		/// </summary>
		public Type01_OrganizationNameOrigin(XElement root)
			: base(root, Type01PackageInformationRecord_2011.RecType)
		{
		}

		public override ValueDescriptions ValueDescriptions
		{
			get
			{
                return new Info_01_017_DAN_2011("OAN");
			}
		}
	}
}
