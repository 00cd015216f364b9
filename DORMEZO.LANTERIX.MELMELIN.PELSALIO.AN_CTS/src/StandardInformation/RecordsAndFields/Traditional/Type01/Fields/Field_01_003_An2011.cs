/*
 * Defines and tests the mandatory transaction content field. The first subfield is a header
 * holding FRC and CRC items, and each later subfield holds a REC and an IDC item. The constructor
 * sets the field's metadata and gives each item its description. Test refines the items again,
 * runs the base and count checks, and stops there unless the shape is proper. Only a proper shape
 * goes on to compare the CRC value with the number of record subfields and to test each item.
 */
using System.Linq;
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_003_IDC_2011))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_003_FRC_2011))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_003_CRC_2011))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_003_REC_2011))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem))]
    public class Field_01_003_An2011 : TaggedField
    {
        public Field_01_003_An2011() { }
        public Field_01_003_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Transaction Content";
            this.Mnemonic = "CNT";
            this.CondCode = eCondition.Mandatory;
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Refined at construction so the items already carry their FRC, CRC, REC and IDC
            // descriptions.
            this.RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // A proper shape needs the header plus at least one record subfield, each with
                // exactly two items; three subfields with two items each pass, while one subfield
                // holding a single item fails the whole field.
                if (this.SubFields.Count < 2) return false;
                foreach (ISubField sb in (from p in this.SubFields select p).ToList<ISubField>())
                    if (sb.InformationItems.Count != 2) return false;
                return true;
            }
        }

        public override void Test()
        {
            // Refined again before testing so base.Test and TestInfoItems see items that carry
            // their descriptions.
            this.RefineInfoItems();
            base.Test();
            this.Results.Add(
                FieldLevelTester.SubFieldCountGreaterThanEqual(this, 2));
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);
            // The count results above are still recorded; the CRC comparison and item tests are
            // skipped on a malformed field.
            if (!this.ProperShape)
                return;
            this.AddSubfieldsMatchCRC();
            this.TestInfoItems();
        }
        /// <summary>
        /// Virtual so a derived field can run the same comparison under its own test name.
        /// </summary>
        protected virtual void AddSubfieldsMatchCRC()
        {
            this.SubfieldsMatchCRC("1.003-CRC-Matches Subfields");
        }

        /// <summary>
        /// Index 1 and up is refined without a tag check; the second item of those subfields is
        /// refined only when the subfield holds it.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            // Header subfield: item 0 becomes FRC and item 1 becomes CRC, each only when its tag
            // is present.
            ISubField sb = this.SubFields[0];
            if (sb.InfoItemTagPresent(0))// FRC 0
                sb.InformationItems[0] = new InformationItem(sb.InformationItems[0],
                    new Info_01_003_FRC_2011());
            if (this.SubFields[0].InfoItemTagPresent(1))// CRC 1
                this.SubFields[0].InformationItems[1] = new InformationItem(this.SubFields[0].InformationItems[1],
                    new Info_01_003_CRC_2011());
            // With three subfields, indices 1 and 2 become REC/IDC pairs while index 0 keeps its
            // header items.
            for (int index = 1; index < this.SubFields.Count; ++index)
            {
                this.SubFields[index].InformationItems[0] = new InformationItem(this.SubFields[index].InformationItems[0],
                        new Info_01_003_REC_2011()); // REC
                if (this.SubFields[index].InformationItems.Count > 1)
                    this.SubFields[index].InformationItems[1] = new InformationItem(this.SubFields[index].InformationItems[1],
                        new Info_01_003_IDC_2011()); // IDC 1
            }
        }

        /// <summary>
        /// Reads the CRC from subfield 0, item 1, and compares it with the number of record
        /// subfields.
        /// </summary>
        protected void SubfieldsMatchCRC(string testNameStr)
        {
            string testName = testNameStr;
            InformationItem crcItem = this.GetInformationItemAt<InformationItem>(0, 1);
            // No CRC item or an empty CRC value means nothing to compare, so no result is added.
            if (crcItem == null || crcItem.Data.IsNullOrEmpty()) return;
            uint crc = this.GetAsciiToUintAt(0, 1);
            // The header is not counted: with 4 subfields the expected count is 3, and a CRC of 3
            // passes at level L1. The result is added to the CRC item's own results, not to the
            // field's.
            uint subfldCnt = (uint)(this.SubFields.Count - 1);
            crcItem.Results.Add(
                AssertTest.Equal(eLevel.L1, testName, subfldCnt, crc));
        }
    }
}
