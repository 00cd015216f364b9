/*
 * Applies the 2013 rules to field 10.014. It reuses the 2011 metadata, shape and test logic and
 * replaces only the descriptors attached to the five information items.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
	[XmlInclude(typeof (Info_10_014_LHC_2013)), XmlInclude(typeof (Info_10_014_BVC_2013)), XmlInclude(typeof (Info_10_014_BBC_2013)), XmlInclude(typeof (Info_10_014_RHC_2013)), XmlInclude(typeof (Info_10_014_TVC_2013))]
	public class Field_10_014_An2013 : Field_10_014_An2011
	{
		#region  Constructors 

		public Field_10_014_An2013()
		{
		}

		/// <summary>
		/// Sets no metadata itself. The base constructor does that, and its RefineInfoItems call
		/// already dispatches to the override below.
		/// </summary>
		public Field_10_014_An2013(TaggedField baseField)
			: base(baseField)
		{
		}

		#endregion

		#region  Re-implemented Virtual Functions

		/// <summary>
		/// Uses the same positions as the 2011 version (0 LHC, 1 RHC, 2 TVC, 3 BVC, 4 BBC) but with
		/// 2013 descriptors. Each item is replaced only when the helper reports it present, so if
		/// only positions 0 to 2 are reported, items 3 and 4 stay as they are.
		/// </summary>
		protected override void RefineInfoItems()
		{
			SubField sf = SubFields[0];
			if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
			{
				sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_10_014_LHC_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
			{
				sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_10_014_RHC_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
			{
				sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_10_014_TVC_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
			{
				sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_10_014_BVC_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
			{
				sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_10_014_BBC_2013());
			}
		}
		#endregion
	}
}
