/*
 * Wraps the ContentFirstRecordCategoryCode element of the Biom namespace as a value element whose
 * allowed values come from Info_01_003_FRC_2011. Parsing and testing are left entirely to the
 * ValueElement base.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentFirstRecordCategoryCode
{
	public class Type01_ContentFirstRecordCategoryCode: ValueElement
	{
		public Type01_ContentFirstRecordCategoryCode() : base() { }
		public Type01_ContentFirstRecordCategoryCode(XElement root, uint recType) : base(root, recType) { }
		public static new readonly Xml_Information Info = new Xml_Information("ContentFirstRecordCategoryCode", Xml_Namespace.Biom);
		public override ValueDescriptions ValueDescriptions
		{
			get
			{
				// A fresh description object is returned on every read of the property.
				return new Info_01_003_FRC_2011();
			}
		}
	}
}
