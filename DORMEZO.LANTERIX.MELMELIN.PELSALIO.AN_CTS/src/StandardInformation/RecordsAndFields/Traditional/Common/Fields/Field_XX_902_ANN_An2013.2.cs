/*
 * Wraps a parsed field 902 as a ValueTaggedField whose values are described by
 * Info_09_902_ANN_2011, which is passed to the base constructor. XmlSerializer calls the
 * parameterless constructor when deserializing, and XmlInclude makes Field_09_902_An2011 known to
 * it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
	[XmlInclude(typeof(Field_09_902_An2011))]
	public class Field_XX_902_ANN_An2013: ValueTaggedField
	{
		public Field_XX_902_ANN_An2013()
		{
		}

		public Field_XX_902_ANN_An2013(TaggedField field)
			: base(field, new Info_09_902_ANN_2011())
		{
		}
	}
}
