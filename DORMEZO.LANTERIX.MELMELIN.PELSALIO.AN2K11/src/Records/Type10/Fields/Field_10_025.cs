/*
 * Gives a Type 10 field the name Subject Pose Angles and validates six items in one subfield. The
 * constructor wraps the items: YAW, PIT and ROL for the first three, which are mandatory angles.
 * YAWU, PITU and ROLU wrap items 3 to 5, each only when that item has a tag and data. Each wrapper
 * takes over the source item's data, results and parent identifiers, then adds its own checks when
 * TestInfoItems runs. Test records an item count check first. It goes on to the item checks only
 * when ProperShape accepts the layout.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// These attributes let XML serialization handle the six nested item subclasses that replace
    /// plain items.
    /// </summary>
    [XmlInclude(typeof(YAWU)), XmlInclude(typeof(PITU)), XmlInclude(typeof(YAW)), XmlInclude(typeof(PIT)), XmlInclude(typeof(ROL)), XmlInclude(typeof(ROLU))]
    public class Field_10_025 : Field
    {
        public Field_10_025() { }
        public Field_10_025(Field baseField)
            : base(baseField)
        {
            Name = "Subject Pose Angles";
            Abbreviation = "SPA";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            // Only this constructor wraps items. The parameterless one leaves them plain.
            RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                // The 6 is the full count, including the three optional uncertainty items.
                return FieldLevelTests.ProperShapeInfoItems(this, 6);
            }
        }
        private void RefineInfoItems()
        {
            // Returns before indexing when the layout is wrong, so that positions 0 to 5 are not
            // read.
            if (!ProperShape)
                return;
            SubField sf = SubFields[0];
            sf.InformationItems[0] = new YAW(sf.InformationItems[0]);
            sf.InformationItems[1] = new PIT(sf.InformationItems[1]);
            sf.InformationItems[2] = new ROL(sf.InformationItems[2]);
            // Each uncertainty item is wrapped only when present. A missing one stays a plain item
            // and gets none of the checks below.
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 3))
                sf.InformationItems[3] = new YAWU(sf.InformationItems[3]);

            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 4))
                sf.InformationItems[4] = new PITU(sf.InformationItems[4]);
            
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 5))
                sf.InformationItems[5] = new ROLU(sf.InformationItems[5]);
        }
        public override void Test()
        {
            base.Test();
            // The optional numbers 4, 5 and 6 are item numbers counted from one. They match
            // indexes 3 to 5, the positions guarded above.
            Results.Add(FieldLevelTests.InfoItemCountMandatoryAndOptional(this, 6, new List<uint>() { 4, 5, 6 }));
            if (!ProperShape)
                return;
            TestInfoItems();
        }
        /// <summary>
        /// Wraps item index 1 and is marked Mandatory.
        /// </summary>
        public class PIT : InformationItem
        {
            public PIT() { }
            public PIT(IInformationItem item)
            {
                Mnemonic = "PIT";
                Description = "pitch angle";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                // Digits and byte 45, the ASCII hyphen, are allowed, so negative angles can be
                // written.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, special: new byte[] { 45 }));
                // Up to 3 characters fits the widest value, "-90".
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 3));
                // Angles from -90 to 90 inclusive pass, so -91 fails.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -90, 90));
            }
        }
        /// <summary>
        /// Wraps item index 4. It is only created when that item is present.
        /// </summary>
        public class PITU : InformationItem
        {
            public PITU() { }
            public PITU(IInformationItem item)
            {
                Mnemonic = "PITU";
                Description = "uncertainty in degrees for pitch";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Optional;
            }
            public override void Test()
            {
                base.Test();
                // No hyphen is allowed, so an uncertainty cannot be negative.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                // One or two digits, so "90" fits and "100" fails on length.
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                // The range check repeats the 0 to 90 bound.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 90));
            }
        }
        /// <summary>
        /// Wraps item index 2 and is marked Mandatory.
        /// </summary>
        public class ROL : InformationItem
        {
            public ROL() { }
            public ROL(IInformationItem item)
            {
                Mnemonic = "ROL";
                Description = "roll angle";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                // The hyphen is allowed here as well.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, special: new byte[] { 45 }));
                // Up to 4 characters, to fit "-180".
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 4));
                // Values from -180 to 180 inclusive pass.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -180, 180));
            }
        }
        /// <summary>
        /// Wraps item index 5. It follows the same digit, length and 0 to 90 rules as the other
        /// uncertainty items.
        /// </summary>
        public class ROLU : InformationItem
        {
            public ROLU() { }
            public ROLU(IInformationItem item)
            {
                Mnemonic = "ROLU";
                Description = "uncertainty in degrees for roll";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Optional;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 90));
            }
        }
        /// <summary>
        /// Wraps item index 0. Its checks match ROL: hyphen allowed, 1 to 4 characters, -180 to
        /// 180.
        /// </summary>
        public class YAW : InformationItem
        {
            public YAW() { }
            public YAW(IInformationItem item)
            {
                Mnemonic = "YAW";
                Description = "yaw angle";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                // Byte 45 is the ASCII hyphen, the sign of a negative yaw.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, special: new byte[] { 45 }));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 4));
                // For example, "-180" passes, while "-181" has a valid length but fails this
                // range.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, -180, 180));
            }
        }
        /// <summary>
        /// Wraps item index 3 and checks it the same way as PITU and ROLU.
        /// </summary>
        public class YAWU : InformationItem
        {
            public YAWU() { }
            public YAWU(IInformationItem item)
            {
                Mnemonic = "YAWU";
                Description = "uncertainty in degrees for yaw";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Optional;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 90));
            }
        }
    }
}
