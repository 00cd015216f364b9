/*
 * Gives the four-item field 2013 MNRC and MXRC descriptions at indexes 2 and 3, while indexes 0
 * and 1 keep their 2011 descriptions. Shape, metadata and Test are inherited. Both the base
 * constructor's virtual RefineInfoItems call and the call at the start of Test land on this
 * override.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Lists the two 2013 types the override assigns and the two 2011 types it keeps, so
    /// XmlSerializer can handle each of them.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_322_MNRC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_322_CIX_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_322_MXRC_2013))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_322_DIX_2011))]

	public class Field_09_322_CDR_An2013 : Field_09_322_CDR_An2011
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; this one sets nothing.
		/// </summary>
		public Field_09_322_CDR_An2013()
        {
        }
		public Field_09_322_CDR_An2013(TaggedField baseField)
			: base(baseField)
		{
		}

        protected override void RefineInfoItems()
        {
            // This override does not call the base mapping, so it sets all four positions itself.
            // Changing a position in the 2011 class does not change it here.
            foreach (SubField subField in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_322_CIX_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_322_DIX_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_322_MNRC_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                {
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_09_322_MXRC_2013());
                }
            }
        }
	}

}
