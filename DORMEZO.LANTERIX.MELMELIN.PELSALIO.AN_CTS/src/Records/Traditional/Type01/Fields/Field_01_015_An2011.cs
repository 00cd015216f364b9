using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type01.Fields
{
    /// <summary>
    /// XmlSerializer only knows these item description types because they are listed here, and
    /// RefineInfoItems puts them into the information items.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_01_015_CSI_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_01_015_CSN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_01_015_CSV_2011))]
    public class Field_01_015_An2011 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, so this one stays even though it
        /// sets none of the field metadata.
        /// </summary>
        public Field_01_015_An2011()
            : base()
        {
        }

        /// <summary>
        /// RefineInfoItems reads SubFields[0] with no count check, so the base field must carry at
        /// least one subfield.
        /// </summary>
        public Field_01_015_An2011(TaggedField baseField)
            : base(baseField)
        {
            // v501 table 33
            ContentDescription = "Character Encoding";
            Mnemonic = "DCS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            // 2008-06-20: Custom construction
            RefineInfoItems();
        }

        /// <summary>
        /// Test skips every value check unless this is true, so code after that check may index
        /// SubFields[0].InformationItems[0..2] directly.
        /// </summary>
        public override Boolean ProperShape
        {
            get
            {
                if (SubFields.Count != 1)
                {
                    return false;
                }
                // The single subfield must hold exactly 3 information items
                return (SubFields[0].InformationItems.Count == 3);
            }
        }

        /// <summary>
        /// Each of the three items is wrapped with its 2011 description only when its tag is
        /// present, so absent items keep their generic form. Test calls this again before testing.
        /// </summary>
        private void RefineInfoItems()
        {
            SubField record = SubFields[0];

            // 2012-04-17: We will refine the Info Items really only when there is some data in them
            if (SubFieldUtilities.InfoItemTagPresent(record, 0))
            {
                record.InformationItems[0] = new InformationItem(record.InformationItems[0],
                    new Info_01_015_CSI_2011());
            }

            if (SubFieldUtilities.InfoItemTagPresent(record, 1))
            {
                record.InformationItems[1] = new InformationItem(record.InformationItems[1],
                    new Info_01_015_CSN_2011());
            }

            if (SubFieldUtilities.InfoItemTagPresent(this, 0, 2))
            {
                record.InformationItems[2] = new InformationItem(record.InformationItems[2],
                    new Info_01_015_CSV_2011());
            }
        }

        /// <summary>
        /// Refinement comes first so base.Test and TestInfoItems see the 2011 descriptions. The
        /// count test reports even on a malformed field; the value tests below do not run then.
        /// </summary>
        public override void Test()
        {
            RefineInfoItems();

            // Perform conformance testing on 'this' TaggedField.
            // These test should only serve to add the responsibility for
            // performing lower level testing.
            base.Test();

            // Test Item
            List<uint> infoItemCounts = new List<uint> { 3 }; // 3 items
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this,
                3,
                infoItemCounts,
                0);

            if (!ProperShape)
            {
                return;
            }

            // Test 1.15-CSI
            CsiValue(SubFields[0].InformationItems[0]);

            // 2013-08-15: We moved the CSI/CSN test, so that they could be
            // called in separate method overrides.
            AddConditionalCsiCsn();

            // We just want to go through all of the InfoItems at this point.
            TestInfoItems();
        }

        // 2013-08-14 We added this so that we could have a CSI/CSN
        // for An 2013. Only the value description changed. So we can just
        // have the derived class / method use the correct value of CsiVsCsn().
        protected virtual void AddConditionalCsiCsn()
        {
            // This result goes on the field, while CsiValue puts its result on the CSI item.
            Results.Add(this.ConditionalCsiCsn("1.015-CSN-Dependent"));
        }

        // 2013-10-25. This is regarding 20130826 PELSALIO_ANSIchanges.txt
        // Item 21 - CSI (103), CSN (104), CSV (105) for ANCI 2013 record type
        // So we are basically going to go off of the same logic as in the AN-2011.
        public Result ConditionalCsiCsn(string testNameStr)
        {
            string testName = testNameStr;
            InformationItem csiInfoItem = SubFieldUtilities.GetInformationItemAt(this, 0, 0);
            // A missing CSI is reported as Inconsistent, not skipped, so the dependency result
            // always appears on the field.
            if (SubFieldUtilities.InformationItemIsNullOrEmpty(csiInfoItem))
            {
                return new Result(eLevel.Field,
                    testName,
                    eResult.Inconsistent,
                    "Cannot Test (Missing CSI)");
            }

            uint csi;
            if (!csiInfoItem.GetValueUint(out csi))
            {
                return new Result(eLevel.Field,
                    testName,
                    eResult.Inconsistent,
                    "CSI Value Present (" + csiInfoItem.GetValueString() + ") Is Not A Positive Integer.");
            }

            InformationItem csnInfoItem = SubFieldUtilities.GetInformationItemAt(this, 0, 1);
            if (SubFieldUtilities.InformationItemIsNullOrEmpty(csnInfoItem))
            {
                return new Result(eLevel.Field,
                    testName,
                    eResult.Inconsistent,
                    "Cannot Test (Missing CSN)");
            }

            string csnValueString = csnInfoItem.GetValueString();

            // Let us compare the values in a concrete way.
            // 2008-06-24: We will not rely upon the standard, but a real implementation.
            // This value dependency testing will only go until 4
            bool charSetValueIsAppropriate = true;
            // Only CSI 0 to 4 have a fixed name. Any other CSI leaves the flag true and passes.
            // Equals is ordinal and case-sensitive, so "utf-8" fails for CSI 3.
            switch (csi)
            {
                case 0:
                    {
                        charSetValueIsAppropriate = csnValueString.Equals("ASCII");
                    }
                    break;

                case 1:
                    {
                        charSetValueIsAppropriate = csnValueString.Equals("8-bit ASCII");
                    }
                    break;

                case 2:
                    {
                        charSetValueIsAppropriate = csnValueString.Equals("UTF-16");
                    }
                    break;

                case 3:
                    {
                        charSetValueIsAppropriate = csnValueString.Equals("UTF-8");
                    }
                    break;

                case 4:
                    {
                        charSetValueIsAppropriate = csnValueString.Equals("UTF-32");
                    }
                    break;
            }

            // For example, CSI 3 with "UTF-8" passes, CSI 2 with "UTF-8" is Inconsistent, and CSI
            // 200 passes with the user-defined note whatever the CSN says.
            string comment = (csi > 4)
                                 ? "1.015-CSI Value(" + csi + ") Is User-defined or Reserved, So No Testing Can Be Performed."
                                 : "1.015-CSN Value (" + csnValueString + ") Corresponds To 1.015-CSI Value (" +
                                   csi + ") in Table 4.";

            eResult result = charSetValueIsAppropriate ? eResult.Pass : eResult.Inconsistent;
            Result toReturn = new Result(eLevel.Field,
                testName,
                result,
                comment);
            return toReturn;
        }

        /// <summary>
        /// A null item adds no result. Every other path adds exactly one result to the item.
        /// </summary>
        private void CsiValue(InformationItem ii)
        {
            if (ii == null)
            {
                return;
            }

            string testName = ii.TestNameFormat("Value");
            uint unsignedValue = 0;
            if (!ii.GetValueUint(out unsignedValue))
            {
                ii.Results.Add(new Result(eLevel.InformationItem,
                    testName,
                    eResult.Inconsistent,
                    "Value present (" + ii.GetValueString() + ") is not a positive integer."));

                return;
            }

            // 2013-05-13: In Table 4 - Character encoding in ANSI/PELSALIO-MELMELIN 1-2011, Update: 2013 (minor corrections):
            // 0  ASCII
            // 1  8-bit ASCII (legacy)
            // 2  UTF-16
            // 3  UTF-8
            // 4  UTF-32
            // 128-999 User-defined
            // 1000-65535 Reserved
            if (unsignedValue == 1)
            {
                // CSI 1 gets its own result and returns early, which is why "1" is left out of the
                // list below.
                ii.Results.Add(new Result(eLevel.InformationItem,
                    testName,
                    eResult.PassViaException,
                    "1 is a Legacy Value"));
                return;
            }

            // Values are compared as strings. 5 to 127 are not in the list, so they fail the
            // membership test.
            List<String> validVals = new List<string> { "0", "2", "3", "4" };
            validVals.AddRange(ListUtilities.GetStringListFromRange(128, 999));

            // Now we will are going to create a structure for performing a subtest for conditional value based
            // on subfield count. Technically we have already attempted this verification, but we have not
            // put it in the table yet! Determine sub-field value, determine index, update status
            MemberOf mo = new MemberOf(validVals, false);
            // This new instance only supplies the record type, field number and mnemonic for the
            // conditional test.
            Info_01_015_CSI_2011 infoItemDefined = new Info_01_015_CSI_2011();
            CondValueTest cvt = new CondValueTest(mo,
                ii,
                infoItemDefined.RecordType,
                infoItemDefined.FieldNumber,
                infoItemDefined.Mnemonic,
                false);

            ii.Results.Add(ConditionalTests.TestConditional(testName, cvt));
        }
    }

    /// <summary>
    /// The 2013 field differs only in the test name of the CSI/CSN dependency result.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_01_015_CSV_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_01_015_CSI_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_01_015_CSN_2011))]
    public class Field_01_015_An2013 : Field_01_015_An2011
    {
        public Field_01_015_An2013()
            : base()
        {
        }

        public Field_01_015_An2013(TaggedField baseField)
            : base(baseField)
        {
            // Just need to change it to a protected method with the above inheritance from Field An 2011.
        }
        protected override void AddConditionalCsiCsn()
        {
            Results.Add(this.ConditionalCsiCsn("1.015-CSN-Value-Dependent"));
        }
    }
}
