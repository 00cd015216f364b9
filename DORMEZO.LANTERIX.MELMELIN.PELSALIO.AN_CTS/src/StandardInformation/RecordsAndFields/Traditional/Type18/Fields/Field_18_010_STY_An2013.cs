/*
 * Reuses the two-item sample-type field unchanged, except that item 0 gets the 2013 SCT
 * description through the RefineSct override during base construction.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
	using XmlInclude = System.Xml.Serialization.XmlIncludeAttribute;

	[XmlInclude(typeof(Info_18_010_SMO_2011))]
	[XmlInclude(typeof(Info_18_010_SCT_2013))]
	public class Field_18_010_STY_An2013 : Field_18_010_STY_An2011
	{
		public Field_18_010_STY_An2013()
			: base()
		{
		}

		public Field_18_010_STY_An2013(Library_AN.Fields.TaggedField baseField)
			: base(baseField)
		{
		}

		/// <summary>
		/// The base constructor reaches this through RefineInfoItems, and only when the tag at
		/// position 0 is present.
		/// </summary>
		protected override void RefineSct(Library_AN.Fields.ISubField sf)
		{
			sf.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(
				sf.InformationItems[0], new Info_18_010_SCT_2013());
		}
	}
}
