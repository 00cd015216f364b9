/*
 * Validates a tagged field whose first subfield must carry three information items. The
 * constructor and Test both call RefineInfoItems. When the shape is right, it replaces the generic
 * items at positions 0, 1 and 2 with IDK, IDM and DSC wrappers that take over each item's data,
 * results and parent context. Test then runs the base checks and adds the item-count result. Only
 * for a proper shape does it go on to TestInfoItems. Each wrapper's own Test adds character-type,
 * length and allowed-value checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /// <summary>
    /// These attributes let XmlSerializer handle the nested item types when they appear where the
    /// base InformationItem type is declared.
    /// </summary>
    [XmlInclude(typeof(Field_10_018.DSC))]
    [XmlInclude(typeof(Field_10_018.IDK))]
    [XmlInclude(typeof(Field_10_018.IDM))]
    public class Field_10_018 : TaggedField
    {
        #region Constructors
		public Field_10_018() : base() { }
        public Field_10_018(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Distortion";
            Mnemonic = "DIST";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            // Wrapping at construction gives the items their mnemonics and descriptions as soon as
            // the field is built.
            RefineInfoItems();
        }
        #endregion

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShapeInfoItems(this, 3);
            }
        }

        private void RefineInfoItems()
        {
            // Returning on a wrong shape avoids indexing items 0 to 2 when fewer may exist.
            if (!ProperShape)
                return;

            // Only the first subfield is refined, so its items define the field's three values.
            SubField subField = SubFields[0];
            subField.InformationItems[0] = new IDK(subField.InformationItems[0]);
            subField.InformationItems[1] = new IDM(subField.InformationItems[1]);
            subField.InformationItems[2] = new DSC(subField.InformationItems[2]);
        }

        public override void Test()
        {
            // Refining again here means items are wrapped even when the object came from the
            // parameterless constructor, which does not refine them.
            RefineInfoItems();            
            base.Test();

            // This result is recorded before the shape gate, so a count failure is reported even
            // when the item-level checks are skipped.
            Results.Add(FieldLevelTests.InfoItemCountAllMandatory(this, 3));

            if (!ProperShape)
                return;

            TestInfoItems();
        }

        public class DSC : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem
        {
            /// <summary>
            /// The parameterless constructor lets XmlSerializer create the type; it sets none of
            /// the descriptors.
            /// </summary>
            public DSC()
            {
            }
            /// <summary>
            /// Takes over the item's data, results and parent context, then gives it its own name,
            /// description and a mandatory condition.
            /// </summary>
            public DSC(InformationItem item)
            {
                Mnemonic = "DSC";
                ContentDescription = "distortion severity code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 4, 8));
                // Mild has 4 letters, Moderate 8 and Severe 6, so every allowed value fits the 4
                // to 8 length range.
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, new string[] { "Mild", "Moderate", "Severe" }));
            }
        }
        public class IDK : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem
        {
            public IDK()
            {
            }
            public IDK(InformationItem item)
            {
                Mnemonic = "IDK";
                ContentDescription = "distortion code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 6, 10));
                // Barrel has 6 letters, Inflated 8 and Pincushion 10, matching the 6 to 10 length
                // range.
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, new string[] { "Barrel", "Inflated", "Pincushion" }));
            }
        }
        public class IDM : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem
        {
            public IDM()
            {
            }
            public IDM(InformationItem item)
            {
                Mnemonic = "IDM";
                ContentDescription = "distortion measurement code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
                // Both allowed codes are one letter, consistent with the exact-length check above.
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, new string[] { "E", "C" }));
            }
        }
    }
}
