/*
 * Specializes the 2011 transaction-content field for the 2013 edition. The base constructor and
 * Test both call the overridden RefineInfoItems, so the header and each later subfield are wrapped
 * with descriptors, using the 2013 REC descriptor. The CRC check itself stays in the base class;
 * only its result name changes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type01.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(InformationItem))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_01_003_FRC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_01_003_CRC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_01_003_REC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_01_003_IDC_2011))]
    public class Field_01_003_An2013 : Field_01_003_An2011
    {
        public Field_01_003_An2013() : base() { }

        public Field_01_003_An2013(TaggedField baseField) : base(baseField) {     }

        // 2013-07-25: Added to call the method overrides
        protected override void RefineInfoItems()
        {
            // The header FRC and CRC items are wrapped only when the item carries both a tag and
            // data, a stricter condition than the tag-only check in the 2011 version.
            if (SubFieldUtilities.InfoItemTagAndDataPresent(SubFields[0], 0))
            {
                SubFields[0].InformationItems[0] = new InformationItem(SubFields[0].InformationItems[0],
                    new Info_01_003_FRC_2011());
            }

            if (SubFieldUtilities.InfoItemTagAndDataPresent(SubFields[0], 1))
            {
                SubFields[0].InformationItems[1] = new InformationItem(SubFields[0].InformationItems[1],
                       new Info_01_003_CRC_2011());
            }

            // Each subfield after the header is a REC/IDC pair; only the REC descriptor differs
            // from the 2011 version.
            for (int i = 1; i < SubFields.Count; i++)
            {
                SubFields[i].InformationItems[0] = new InformationItem(SubFields[i].InformationItems[0],
                 new Info_01_003_REC_2013());
                SubFields[i].InformationItems[1] = new InformationItem(SubFields[i].InformationItems[1],
                 new Info_01_003_IDC_2011());
            }
        }

        // 20130513: Overridden so that we could have a separate test name for the 2013.
        protected override void AddSubfieldsMatchCRC()
        {
            // Only the result name changes. The base check still compares the CRC value with the
            // subfield count minus one, so a CRC of 3 passes with four subfields.
            SubfieldsMatchCRC("1.003-CRC-Value-Dependent-SubfieldCount");
        }
    }
}
