/*
 * Keeps the 2011 DNA profile data layout and checks, and substitutes the 2013 RES description for
 * item 1 through the RefineRes override.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
	using XmlInclude = System.Xml.Serialization.XmlIncludeAttribute;

	/// <summary>
	/// Lists the 2013 RES type beside the unchanged 2011 types that the inherited refinement still
	/// assigns.
	/// </summary>
	[XmlInclude(typeof(Info_18_015_PTP_2011))]
	[XmlInclude(typeof(Info_18_015_RES_2013))]
	[XmlInclude(typeof(Info_18_015_PRF_2011))]
	[XmlInclude(typeof(Info_18_015_SUP_2011))]
	[XmlInclude(typeof(Info_18_015_DPC_2011))]
	public class Field_18_015_DPD_An2013 : Field_18_015_DPD_An2011
	{
		public Field_18_015_DPD_An2013()
			: base()
		{
		}

		public Field_18_015_DPD_An2013(Library_AN.Fields.TaggedField baseField)
			: base(baseField)
		{
		}

		protected override void RefineRes(Library_AN.Fields.ISubField sf)
		{
			sf.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(
				sf.InformationItems[1], new Info_18_015_RES_2013());
		}
	}
}
