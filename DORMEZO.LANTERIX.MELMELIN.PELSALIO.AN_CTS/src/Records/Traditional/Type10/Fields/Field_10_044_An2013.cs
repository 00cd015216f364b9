/*
 * Keeps the base ITX field behaviour but gives each value subfield the 2013 ITX descriptor.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;

using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
	[XmlInclude(typeof (Info_10_044_ITX_2013))]
	public class Field_10_044_An2013 : Field_10_044_An2011
	{
		public Field_10_044_An2013()
		{
		}

		public Field_10_044_An2013(TaggedField baseField) : base(baseField)
		{
		}

		/// <summary>
		/// Used by the base RefineSubFields through the virtual call, including while the base
		/// constructor runs.
		/// </summary>
		protected override ValueSubField GetItx(SubField sf, uint i)
		{
			return new ValueSubField(sf, i, new Info_10_044_ITX_2013());
		}
	}
}
