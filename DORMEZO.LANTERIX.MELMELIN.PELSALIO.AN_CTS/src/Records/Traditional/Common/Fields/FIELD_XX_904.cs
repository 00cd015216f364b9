/*
 * Validates an optional field made of one subfield with three information items. The generic items
 * are replaced with typed MAK, MOD and SER items so that each applies its own checks. The
 * constructor and Test both call RefineInfoItems, which does nothing unless ProperShape finds
 * three items. Test then records the base results and a three-mandatory-items count, and hands off
 * to TestInfoItems only when the shape is proper. The three item classes differ only in mnemonic
 * and description: each requires 1 to 50 Unicode characters and adds an opaque-value result.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using SD = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_904.MOD;
using SK = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_904.MAK;
using SN = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_904.SER;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read the nested item subclasses wherever the
    /// declared type is InformationItem.
    /// </summary>
    [XmlInclude(typeof (MOD))]
    [XmlInclude(typeof (MAK))]
    [XmlInclude(typeof (SER))]
    public class Field_XX_904 : TaggedField
    {
        /// <summary>
        /// This parameterless constructor is the one XmlSerializer needs; it sets no metadata and
        /// refines no items, so Test refines them itself.
        /// </summary>
        public Field_XX_904()
        {
        }

        public Field_XX_904(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Make/Model/Serial Number";
            Mnemonic = "MMS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            // Runs after the metadata assignments; a badly shaped field keeps its generic items.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeInfoItems(this, 3); }
        }


        private void RefineInfoItems()
        {
            // Without three items, the fixed indexes 0 to 2 below could be out of range, so
            // refining is skipped.
            if (!ProperShape) return;

            // there is only one subfield, but if there were more, you would need
            // to iterate it here.

            SubField subfield = SubFieldUtilities.GetSubFieldAt(this, 0);

            int i = 0;
            // Through the aliases, index 0 becomes MAK (SK), index 1 becomes MOD (SD) and index 2
            // becomes SER (SN); each wrapper is built from the item it replaces.
            subfield.InformationItems[i] = new SK(subfield.InformationItems[i]);

            i = 1;
            subfield.InformationItems[i] = new SD(subfield.InformationItems[i]);

            i = 2;
            subfield.InformationItems[i] = new SN(subfield.InformationItems[i]);
        }

        public override void Test()
        {
            // Refines again before testing, which covers an object built by the parameterless
            // constructor or deserialized, whose items are still generic.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTests.InfoItemCountAllMandatory(this, 3));

            // TestInfoItems is reached only with a proper three-item shape.
            if (!ProperShape) return;

            TestInfoItems();
        }

        //---------------------------------------------------

        public class MAK : InformationItem
        {
            public MAK()
            {
            }

            /// <summary>
            /// Takes over the generic item's Data, Results, ParentRecordType and ParentFieldNumber,
            /// so earlier results carry into the wrapper, and marks the item mandatory.
            /// </summary>
            public MAK(InformationItem item)
            {
                Mnemonic = "MAK";
                ContentDescription = "make";

                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory; //1-53;2-54;3-55
            }


            public override void Test()
            {
                base.Test();
                // Each result is appended after the base results; MOD and SER below repeat the
                // same three checks with the same 1-to-50 limits.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, null)); //1.b-56;2.b-57;3.b-58
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 50)); //1.c-59;2.c-60;3.c-61
                Results.Add(InformationItemLevelTests.ValueOpaque(this)); //1.d-62;2.d-63;3.d-64 (warning)
            }
        }

        public class MOD : InformationItem
        {
            public MOD()
            {
            }

            public MOD(InformationItem item)
            {
                Mnemonic = "MOD";
                ContentDescription = "model";

                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory; //1-53;2-54;3-55
            }


            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, null)); //1.b-56;2.b-57;3.b-58
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 50)); //1.c-59;2.c-60;3.c-61
                Results.Add(InformationItemLevelTests.ValueOpaque(this)); //1.d-62;2.d-63;3.d-64 (warning)
            }
        }

        public class SER : InformationItem
        {
            public SER()
            {
            }

            public SER(InformationItem item)
            {
                Mnemonic = "SER";
                ContentDescription = "serial number";

                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory; //1-53;2-54;3-55
            }


            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode, null)); //1.b-56;2.b-57;3.b-58
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 50)); //1.c-59;2.c-60;3.c-61
                Results.Add(InformationItemLevelTests.ValueOpaque(this)); //1.d-62;2.d-63;3.d-64 (warning)
            }
        }
    }
}
