/*
 * Type 1 form of the organization identification element, reusing OrganizationIdentificationBase
 * unchanged. It only supplies Info_01_008_ORI_2011 as its value descriptions and passes the XML
 * node and record type straight to the base.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionOriginatingOrganization.OrganizationIdentification
{
	public class Type01_OrganizationIdentification : OrganizationIdentificationBase
	{
		public Type01_OrganizationIdentification()
		{
		}

		public Type01_OrganizationIdentification(XElement root, uint recType)
			: base(root, recType)
		{
		}

		public override ValueDescriptions ValueDescriptions
		{
			get
			{
                // A fresh description object is returned on each read, so callers never share one
                // instance.
                return new Info_01_008_ORI_2011();
			}
		}
	}
}
