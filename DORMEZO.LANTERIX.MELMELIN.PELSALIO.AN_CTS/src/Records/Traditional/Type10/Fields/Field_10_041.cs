/*
 * Defines the dependent two-item field SMS ("SMT Size"). Once the field's shape is confirmed, it
 * swaps the generic first and second information items of the first subfield for typed HGT and WID
 * items. Test redoes that swap, runs the base checks and adds a count check requiring two
 * mandatory items. After that it tests the items themselves only if the shape holds. HGT and WID
 * each require 1 to 3 numeric characters with a value of at least 1.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields {
    
    /// <summary>
    /// Lets XmlSerializer recognise the nested HGT and WID types when they appear in place of a
    /// declared InformationItem, so a refined field can be serialised and read back.
    /// </summary>
    [XmlInclude(typeof(WID))]
    [XmlInclude(typeof(HGT))]
    public class Field_10_041 : TaggedField {
        public Field_10_041() {}
        public Field_10_041(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "SMT Size";
            Mnemonic = "SMS";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }
        
        public override bool ProperShape => FieldLevelTests.ProperShapeInfoItems(this, 2);

        /// <summary>
        /// Without a two-item shape, the indexes 0 and 1 might not exist, so the items are left as
        /// they were parsed. When the shape holds, the item at index 0 becomes height and the item
        /// at index 1 becomes width.
        /// </summary>
        private void RefineInfoItems() {
            if (!ProperShape) {
            } else {
                SubField subField = SubFields[0];
                subField.InformationItems[0] = new HGT(subField.InformationItems[0]);
                subField.InformationItems[1] = new WID(subField.InformationItems[1]);
            }
        }

        public override void Test() {
            // The swap runs again before base.Test and TestInfoItems, so both see the typed items
            // even if the contents changed after construction. An item that is already typed is
            // simply wrapped again with the same data.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.InfoItemCountAllMandatory(this, 2));
            if (!ProperShape) {
            } else {
                TestInfoItems();
            }
        }

        /// <summary>
        /// HGT (height) copies the data, results and parent numbers of the wrapped item and is
        /// always Mandatory.
        /// </summary>
        public class HGT : InformationItem {
            public HGT() {}
            public HGT(InformationItem item) {
                Mnemonic = "HGT";
                ContentDescription = "height";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            public override void Test() {
                base.Test();
                Results.Add(Tests.Traditional.InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(Tests.Traditional.InformationItemLevelTests.CharCountRange(this, 1, 3));
                // "0" fails the minimum of 1 and "1000" fails the 3-character limit. "250" passes
                // all three checks.
                Results.Add(Tests.Traditional.InformationItemLevelTests.ValueGreaterThanEqual(this, 1));
            }
        }

        /// <summary>
        /// WID (width) is built the same way as HGT and has identical checks, so a change to one is
        /// usually needed in the other.
        /// </summary>
        public class WID : InformationItem {
            public WID() {}
            public WID(InformationItem item) {
                Mnemonic = "WID";
                ContentDescription = "width";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            public override void Test() {
                base.Test();
                Results.Add(Tests.Traditional.InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(Tests.Traditional.InformationItemLevelTests.CharCountRange(this, 1, 3));
                Results.Add(Tests.Traditional.InformationItemLevelTests.ValueGreaterThanEqual(this, 1));
            }
        }
    }
}
