/*
 * Applies the 2013 rules to field 10.023. It inherits metadata, shape and tests from the 2011
 * class and changes only the descriptor for item 0.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
	[XmlInclude(typeof (Info_10_023_VSD)), XmlInclude(typeof (Info_10_023_PAC_2013))]
	public class Field_10_023_An2013 : Field_10_023_An2011
	{
		#region  Constructors 

		public Field_10_023_An2013()
		{
		}

		public Field_10_023_An2013(TaggedField baseField)
			: base(baseField)
		{
		}

		#endregion

		#region  Re-implemented Virtual Functions

		/// <summary>
		/// Runs both from the base constructor and at the start of the inherited Test. Item 1 keeps
		/// the same VSD descriptor as in 2011; only the PAC descriptor differs.
		/// </summary>
		protected override void RefineInfoItems()
		{
			SubField sf = SubFields[0];
			if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
			{
				sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_10_023_PAC_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(this, 0, 1))
			{
				sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_10_023_VSD());
			}
		}

		#endregion
	}
}
