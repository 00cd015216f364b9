/*
 * Pairs a parsed field with an Info_09_904_SRC_An2011 description through the ValueTaggedField
 * base, and Type09_An2013.Refine uses it for field 904. XmlSerializer calls the parameterless
 * constructor when deserializing and learns of Field_09_904_An2011 from XmlInclude.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
	[XmlInclude(typeof(Field_09_904_An2011))]
	public class Field_XX_904_An2011: ValueTaggedField
	{
		public Field_XX_904_An2011()
		{
		}// end of constructor

		public Field_XX_904_An2011(TaggedField field)
			: base(field, new Info_09_904_SRC_An2011())
		{
		}// end constructor
	}
}// end namespace
