/*
 * Represents the optional TransactionPriorityValue element of a Type 1 record in the Biom
 * namespace. It is a value element whose descriptions come from Info_01_006_PRY_2011.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionPriorityValue
{
	public class Type01_TransactionPriorityValue : ValueElement
	{
		public Type01_TransactionPriorityValue()
		{
		}

		public Type01_TransactionPriorityValue(XElement root, uint recType)
            : base(root, recType)
		{
			// Cardinality 0 to 1: the element may be absent, but may appear at most once.
			CardinalityMin = 0;
			CardinalityMax = 1;
		}

		public override ValueDescriptions ValueDescriptions
		{
			get
			{
                // A fresh description object is returned on each read.
                return new Info_01_006_PRY_2011();
			}
		}

		public static readonly Xml_Information Info = new Xml_Information("TransactionPriorityValue", Xml_Namespace.Biom);
	}
}
