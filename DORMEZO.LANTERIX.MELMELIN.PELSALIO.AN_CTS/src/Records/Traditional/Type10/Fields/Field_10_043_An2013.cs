/*
 * Swaps in the 2013 descriptors for the first item and for items 2 to 6, keeping the base
 * refinement order, count checks and tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields

{
	[XmlInclude(typeof (Info_10_043_TC1_2013))]
	[XmlInclude(typeof (Info_10_043_TC2to6_2013))]
	public class Field_10_043_An2013 : Field_10_043_An2011
	{
		public Field_10_043_An2013()
		{
		}

		public Field_10_043_An2013(TaggedField baseField) : base(baseField)
		{
		}

		protected override InformationItem GetTc1(InformationItem ii)
		{
			return new InformationItem(ii, new Info_10_043_TC1_2013());
		}

		/// <summary>
		/// Receives the same one-based number, 2 to 6, that the base refinement computes.
		/// </summary>
		protected override InformationItem GetTcx(InformationItem ii, uint i)
		{
			return new InformationItem(ii, new Info_10_043_TC2to6_2013(i));
		}
	}
}
