/*
 * Wraps the ContentRecordQuantity element as a value element described by Info_01_003_CRC_2011.
 * When built from XML, it is tagged with field number 3 and mnemonic CRC.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary.ContentRecordQuantity
{
	public class Type01_ContentRecordQuantity : ValueElement
	{
		public Type01_ContentRecordQuantity() : base() { }
		public Type01_ContentRecordQuantity(XElement root, uint recType) : base(root, recType)
		{
			// These are set only by the parsing constructor. An instance made with the
			// parameterless constructor keeps whatever values the base assigns.
			FieldNumber = 3;
			Mnemonic = "CRC";
		}
		public static new readonly Xml_Information Info = new Xml_Information("ContentRecordQuantity", Xml_Namespace.Biom);
		public override ValueDescriptions ValueDescriptions
		{
			get
			{
				return new Info_01_003_CRC_2011();
			}
		}
	}
}
