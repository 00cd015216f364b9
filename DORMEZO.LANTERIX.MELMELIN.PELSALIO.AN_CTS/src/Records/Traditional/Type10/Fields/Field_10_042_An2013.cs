/*
 * Uses the 2013 TSC descriptor in place of the 2011 one. Everything else is inherited from
 * Field_10_042_An2011, including the value checks against the 2011 subclass tables.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;

using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
	[XmlInclude(typeof (Info_10_042_TAC_2011))]
	[XmlInclude(typeof (Info_10_042_TSC_2013))]
	[XmlInclude(typeof (Info_10_042_SMI_2011))]
	[XmlInclude(typeof (Info_10_042_TDS_2011))]
	public class Field_10_042_An2013 : Field_10_042_An2011
	{
		public Field_10_042_An2013()
		{
		}

		public Field_10_042_An2013(TaggedField baseField) : base(baseField)
		{
		}

		/// <summary>
		/// This also takes effect during the base constructor's refinement, because GetTsc is
		/// called virtually.
		/// </summary>
		protected override InformationItem GetTsc(InformationItem ii)
		{
			return new InformationItem(ii, new Info_10_042_TSC_2013());
		}
	}
}
