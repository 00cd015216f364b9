/*
 * Refines and validates the three-item image property field of a Type 17 record. The copying
 * constructor, and later Test, replace the first subfield's generic items with the nested IHO, IVO
 * and IST types once the three-item shape is confirmed. Test then records field-level results and
 * runs each item's own Test only for a proper shape. Each wrapper takes over the generic item's
 * data and result list, so item results sit beside those already gathered.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// Registers the nested item types with XmlSerializer so that items held as InformationItem can
    /// be written and read back as these subclasses.
    /// </summary>
    [XmlInclude(typeof(IHO))]
    [XmlInclude(typeof(IVO))]
    [XmlInclude(typeof(IST))]
    public class Field_17_016 : TaggedField
    {
        /// <summary>
        /// Does no refinement itself, so an instance built this way has its items wrapped only when
        /// Test runs.
        /// </summary>
        public Field_17_016()
        {
        }
        public Field_17_016(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Image Property Code";
            Mnemonic = "IPC";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShapeInfoItems(this, 3);
            }
        }
        /// <summary>
        /// Indexes SubFields[0] items 0 to 2 directly, so it relies on ProperShape confirming that
        /// layout first. When the check fails, the items stay generic and none of the item-level
        /// rules below apply.
        /// </summary>
        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;

            SubField subField1 = SubFields[0];
            subField1.InformationItems[0] = new IHO(subField1.InformationItems[0]);
            subField1.InformationItems[1] = new IVO(subField1.InformationItems[1]);
            subField1.InformationItems[2] = new IST(subField1.InformationItems[2]);
        }
        public override void Test()
        {
            // Refining again covers instances created without the copying constructor. Re-wrapping
            // an already refined item only produces a fresh wrapper with the same data and
            // results.
            RefineInfoItems();

            base.Test();
            // The count result is recorded even when the shape is wrong, while item tests run only
            // for a proper shape.
            Results.Add(FieldLevelTests.InfoItemCountAllMandatory(this, 3));
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        public class IHO : InformationItem
        {
            public IHO()
            {
            }

            /// <summary>
            /// Takes over data, results and parent location from the generic item and marks it
            /// mandatory.
            /// </summary>
            public IHO(InformationItem item)
            {
                Mnemonic = "IHO";
                ContentDescription = "horizontal orientation code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                // The value must be one digit from 0 to 2. For example, "1" passes all three
                // checks, "3" fails the range check and "12" fails the length check.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 2));
            }
        }

        public class IST : InformationItem
        {
            public IST()
            {
            }
            public IST(InformationItem item)
            {
                Mnemonic = "IST";
                ContentDescription = "specific scan type";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
                // These are the same checks as IHO, except the allowed range is 0 to 1, so "2"
                // fails here.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 1));
            }
        }

        public class IVO : InformationItem
        {
            public IVO()
            {
            }
            public IVO(InformationItem item)
            {
                Mnemonic = "IVO";
                ContentDescription = "vertical orientation code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 2));
            }
        }
    }
}
