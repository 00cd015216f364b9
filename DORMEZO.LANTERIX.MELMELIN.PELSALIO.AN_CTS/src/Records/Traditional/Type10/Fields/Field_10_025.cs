/*
 * Handles a dependent field whose first subfield holds up to six information items. It replaces
 * the generic items with nested typed items, each with its own checks. After the base constructor
 * copies the field, RefineInfoItems swaps in the three mandatory angle types. It swaps in the
 * three optional uncertainty types only when their tag and data are present. Test runs the base
 * checks and an item-count check that treats items 4, 5 and 6 as optional. It calls TestInfoItems
 * only when the shape check passes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /// <summary>
    /// Registers the nested item types with XmlSerializer, so that items held as InformationItem
    /// can be written and read back as their derived types.
    /// </summary>
    [XmlInclude(typeof(PIT))]
    [XmlInclude(typeof(ROL))]
    [XmlInclude(typeof(YAWU))]
    [XmlInclude(typeof(PITU))]
    [XmlInclude(typeof(ROLU))]
    [XmlInclude(typeof(YAW))]
    public class Field_10_025 : TaggedField
    {
        public Field_10_025()
        {
        }

        public Field_10_025(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Subject Pose Angles";
            Mnemonic = "SPA";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            // Runs after the base constructor has filled SubFields and after the labels are set.
            // It replaces items in place.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            // Shape is judged against a count of six information items. RefineInfoItems and the
            // item tests in Test are skipped when it is false.
            get { return FieldLevelTests.ProperShapeInfoItems(this, 6); }
        }

        private void RefineInfoItems()
        {
            // When the shape is wrong, every item stays generic and unchanged.
            if (!ProperShape) return;
            // Only the first subfield is refined. Items in any later subfield keep their generic
            // type.
            SubField subfield = SubFields[0];
            // Tag 1: Yaw angle(Mandatory)
            subfield.InformationItems[0] = new YAW(subfield.InformationItems[0]);
            // Tag 2: Pitch angle(Mandatory)
            subfield.InformationItems[1] = new PIT(subfield.InformationItems[1]);
            // Tag 3: Roll angle(Mandatory)
            subfield.InformationItems[2] = new ROL(subfield.InformationItems[2]);
            // Tag 4: Uncertainty in degrees for yaw (Optional)
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 3))
                subfield.InformationItems[3] = new YAWU(subfield.InformationItems[3]);
            // Tag 5: Uncertainty in degrees for pitch (Optional)
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 4))
                subfield.InformationItems[4] = new PITU(subfield.InformationItems[4]);
            // Tag 6: Uncertainty in degrees for roll (Optional)
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 5))
                subfield.InformationItems[5] = new ROLU(subfield.InformationItems[5]);
        }

        public override void Test()
        {
            base.Test();
            // Test Condition Code
            Results.Add(FieldLevelTests.InfoItemCountMandatoryAndOptional(this, 6, new List<uint> {4, 5, 6}));
            // The count check above is recorded even when the shape is wrong. The checks of the
            // single items are not.
            if (!ProperShape) return;
            TestInfoItems();
        }

        /// <summary>
        /// Mandatory pitch item. It copies data, results and parent numbers from the generic item
        /// and tests the character type, the length and a signed range.
        /// </summary>
        public class PIT : InformationItem
        {
            public PIT()
            {
            }

            public PIT(InformationItem item)
            {
                Mnemonic = "PIT";
                ContentDescription = "pitch angle";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                // Byte 45 is allowed besides digits. The longest value this accepts is -90, which
                // has three characters, the most that the count allows.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, new byte[] {45}));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 3));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -90, 90));
            }
        }

        /// <summary>
        /// Optional pitch uncertainty. Only digits are allowed, in one or two characters, with a
        /// value from 0 to 90.
        /// </summary>
        public class PITU : InformationItem
        {
            public PITU()
            {
            }

            public PITU(InformationItem item)
            {
                Mnemonic = "PITU";
                ContentDescription = "uncertainty in degrees for pitch";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Optional;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                // 90 passes. 100 fails both the count check and the range check, and each failure
                // is recorded.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 90));
            }
        }

        /// <summary>
        /// Mandatory roll item, tested for the character type, a length of one to four characters
        /// and a value from -180 to 180.
        /// </summary>
        public class ROL : InformationItem
        {
            public ROL()
            {
            }

            public ROL(InformationItem item)
            {
                Mnemonic = "ROL";
                ContentDescription = "roll angle";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, new byte[] {45}));
                // -180 has four characters, so it is the widest value that passes both the count
                // and the range.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 4));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -180, 180));
            }
        }

        /// <summary>
        /// Optional roll uncertainty, with the same rules as the pitch uncertainty: digits only,
        /// one or two characters, 0 to 90.
        /// </summary>
        public class ROLU : InformationItem
        {
            public ROLU()
            {
            }

            public ROLU(InformationItem item)
            {
                Mnemonic = "ROLU";
                ContentDescription = "uncertainty in degrees for roll";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Optional;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 90));
            }
        }

        /// <summary>
        /// Mandatory yaw item, tested like roll: byte 45 allowed besides digits, one to four
        /// characters, value from -180 to 180.
        /// </summary>
        public class YAW : InformationItem
        {
            public YAW()
            {
            }

            public YAW(InformationItem item)
            {
                Mnemonic = "YAW";
                ContentDescription = "yaw angle";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, new byte[] {45}));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 4));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -180, 180));
            }
        }

        /// <summary>
        /// Optional yaw uncertainty: digits only, one or two characters, value from 0 to 90.
        /// </summary>
        public class YAWU : InformationItem
        {
            public YAWU()
            {
            }

            public YAWU(InformationItem item)
            {
                Mnemonic = "YAWU";
                ContentDescription = "uncertainty in degrees for yaw";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Optional;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 90));
            }
        }
    }
}
