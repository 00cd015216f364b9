/*
 * Adapts the 1.003 field to the 2013 edition by overriding two hooks of Field_01_003_An2011: the
 * CRC-dependent subfield-count check and the step that attaches descriptions to information items.
 * RefineInfoItems replaces items in place with InformationItem wrappers that pair each item with a
 * description. The first subfield's items get the FRC and CRC descriptions, and every later
 * subfield gets the REC and IDC descriptions.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using ISubField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.ISubField;
using TaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01.Fields
{
    /// <summary>
    /// These attributes let XmlSerializer recognise the description and item types that
    /// RefineInfoItems stores in the item lists.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_003_FRC_2011))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_003_REC_2013))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_003_CRC_2011))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_003_IDC_2011))]
    public class Field_01_003_An2013 : Field_01_003_An2011
    {
        public Field_01_003_An2013() { }
        public Field_01_003_An2013(TaggedField baseField)
            : base(baseField) { }
        /// <summary>
        /// Same comparison as the base class, reported under this edition's test name.
        /// </summary>
        protected override void AddSubfieldsMatchCRC()
        {
            this.SubfieldsMatchCRC("1.003-CRC-Value-Dependent-SubfieldCount");
        }

        /// <summary>
        /// Unlike the base class, FRC and CRC are wrapped only when both tag and data are present,
        /// so an empty item keeps its generic description. Records use the REC_2013 description.
        /// </summary>
        protected override void RefineInfoItems()
        {
            ISubField sb = this.SubFields[0];
            // SubFields must hold at least one subfield, because index 0 is read before any check.
            if (sb.InfoItemTagAndDataPresent(0))// FRC 0
                sb.InformationItems[0] = new InformationItem(sb.InformationItems[0],
                    new Info_01_003_FRC_2011());
            if (this.SubFields[0].InfoItemTagAndDataPresent(1))// CRC 1
                this.SubFields[0].InformationItems[1] = new InformationItem(this.SubFields[0].InformationItems[1],
                    new Info_01_003_CRC_2011());
            // The loop starts at 1 because subfield 0 holds FRC and CRC. For example, three
            // subfields give record indices 1 and 2, and a single subfield skips the loop.
            for (int index = 1; index < this.SubFields.Count; ++index)
            {
                // The REC item is wrapped with no presence check, so each record subfield must
                // have at least one item.
                this.SubFields[index].InformationItems[0] = new InformationItem(this.SubFields[index].InformationItems[0],
                        new Info_01_003_REC_2013()); // REC
                // IDC is optional per record, so a subfield with one item keeps only its REC
                // wrapper.
                if (this.SubFields[index].InformationItems.Count > 1)
                    this.SubFields[index].InformationItems[1] = new InformationItem(this
                    .SubFields[index].InformationItems[1],
                        new Info_01_003_IDC_2011()); // IDC 1
            }

        }
    }
}
