using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type01.Fields
{
    /// <summary>
    /// XmlSerializer needs these declarations to handle the description types that RefineInfoItems
    /// attaches.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(InformationItem))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_01_003_FRC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof (Info_01_003_CRC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_01_003_REC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_01_003_IDC_2011))]
    public class Field_01_003_An2011 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public Field_01_003_An2011()
            : base()
        {
        }

        public Field_01_003_An2011(TaggedField baseField)
            : base(baseField)
        {
            // v501 table 4
            ContentDescription = "Transaction Content";
            Mnemonic = "CNT";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // 2008-06-26: Custom construction
            RefineInfoItems();
        }

        /// <summary>
        /// There must be one header subfield (FRC, CRC) and at least one record subfield (REC,
        /// IDC), each with exactly two items.
        /// </summary>
        public override Boolean ProperShape
        {
            get
            {
                // We must have at least two SubFields
                if (SubFields.Count < 2)
                {
                    return false;
                }

                // Each of the subfields must have only two items
                return SubFields.All(sf => sf.InformationItems.Count == 2);
            }
        }

        // 2013-07-25: Added to call the method overrides
        protected virtual void RefineInfoItems() 
        {
            // The header items are wrapped only when their tag is present. Every later subfield is
            // wrapped when it holds at least two items.
            if (SubFields.Count == 0)
            {
                return;
            }
            SubField subField = SubFields[0];
            if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
            {
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                    new Info_01_003_FRC_2011());
            }

            if (SubFieldUtilities.InfoItemTagPresent(SubFields[0], 1))
            {
                SubFields[0].InformationItems[1] = new InformationItem(SubFields[0].InformationItems[1],
                       new Info_01_003_CRC_2011());
            }

            for (int i = 1; i < SubFields.Count; i++)
            {
                if (SubFields[i].InformationItems.Count < 2)
                {
                    continue;
                }
                SubFields[i].InformationItems[0] = new InformationItem(SubFields[i].InformationItems[0],
                 new Info_01_003_REC_2011());
                SubFields[i].InformationItems[1] = new InformationItem(SubFields[i].InformationItems[1],
                 new Info_01_003_IDC_2011());
            }
        }

        public override void Test()
        {
            RefineInfoItems();

            // Perform conformance testing on 'this' TaggedField.
            // These test should only serve to add the responsibility for
            // performing lower level testing.
            base.Test();

            // Field 1.003 
            // "Repeated Transaction Content: comprises the FRC, CRC, REC, and IDC fields and is

            // formatted as a unit of IFS-separated information item separated by a US character.
            // 
            // 1.003 - This field is defined as containing multiple "groups" - each a unit of IFS-separated
            // information items (or subfields) - in which the first unit contains the FRC and CRC IIs,
            // and the remaining units contain the REC and IDC IIs. The minimum number of IFS-separated
            // units should thus be 2, although the standard does not explicitly state this.

            // For the subfield count
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 2));

            // For the information item count
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            if (!ProperShape)
            {
                return;
            }

            // The CRC comparison relies on ProperShape, so it runs only after the shape is
            // confirmed.
            AddSubfieldsMatchCRC();

            // We just want to go through all of the InfoItems at this point.
            TestInfoItems();
        }

        // SubFields.Count doesn't match 1.003 CRC Value 1.
        // 20130513: changed from Protected to virtual, so 2013 version could use it.
        protected virtual void AddSubfieldsMatchCRC()
        {
            SubfieldsMatchCRC("1.003-CRC-Matches Subfields");
        }

        protected void SubfieldsMatchCRC(string testNameStr)
        {
            string testName = testNameStr;
            InformationItem infoItem = SubFieldUtilities.GetInformationItemAt(this, 0, 1);
            // Any empty infoItem is not contestable here. 
            if (infoItem == null || ByteUtilities.IsNullOrEmpty(infoItem.Data))
            {
                return;
            }

            uint crcValue = SubFieldUtilities.GetAsciiToUintAt(this, 0, 1);

            // The first subfield is the FRC/CRC header, so it is excluded. With 4 subfields, CRC
            // must equal 3.
            uint subFieldCount = (uint)(SubFields.Count - 1);

            // Now let us make the final test
            infoItem.Results.Add(AssertTest.Equal(eLevel.Field,
                                                  testName,
                                                  subFieldCount,
                                                  crcValue));
        }
    }
}
