/*
 * Turns a generic parsed field into a print-position field whose repeating subfields each hold six
 * information items, and swaps each item for a typed wrapper that carries its own checks. The
 * base-field constructor copies the field, sets its metadata, then calls RefineInfoItems. Test
 * calls RefineInfoItems again, so the items present at test time are the ones wrapped. Wrapping
 * happens only when ProperShape holds, because it indexes positions 0 to 5 directly. Test records
 * the count results first and reaches TestInfoItems only for a proper shape.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields {
    /// <summary>
    /// Naming the nested item classes here lets XML serialization handle information items whose
    /// runtime type is one of these wrappers.
    /// </summary>
    [XmlInclude(typeof(LOS)), XmlInclude(typeof(FVC)), XmlInclude(typeof(LHC)), XmlInclude(typeof(RHC)), XmlInclude(typeof(TVC)), XmlInclude(typeof(BVC))]
    public class Field_13_14_015 : Field {

        #region Constructors

        public Field_13_14_015() {
        }

        public Field_13_14_015(Field baseField)
            : base(baseField) {
            this.Name = "Print Position Coordinates";
            this.Abbreviation = "PPC";
            this.Condition = eCondition.Dependent;
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.RefineInfoItems();
        }

        #endregion

        /// <summary>
        /// Wraps the item at position 1 of each subfield. Its Test accepts only alphabetic values
        /// of 2 or 3 characters from a fixed list.
        /// </summary>
        public class LOS : InformationItem {

            #region Constructors

            public LOS() {
            }

            /// <summary>
            /// Builds the wrapper from an existing item by taking over its Data, Results and parent
            /// record and field numbers, then sets its own mnemonic and description and marks it
            /// Mandatory.
            /// </summary>
            public LOS(IInformationItem item) {
                this.Mnemonic = "LOS";
                this.Description = "location of segment";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.Condition = eCondition.Mandatory;
            }

            #endregion

            public override void Test() {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 2, 3));
                string[] values;
                values = new string[] { "PRX", "DST", "MED", "NA" };
                // Example: NA passes all three checks with 2 letters, while PRX1 fails the
                // character type, count and list checks.
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, values));
            }

        }

        public class FVC : InformationItem {

            #region Constructors

            public FVC() {
            }

            public FVC(IInformationItem item) {
                this.Mnemonic = "FVC";
                this.Description = "full finger view";
                this.Data = item.Data;
                this.Results = item.Results;
                this.ParentRecordType = item.ParentRecordType;
                this.ParentFieldNumber = item.ParentFieldNumber;
                this.Condition = eCondition.Mandatory;
            }

            #endregion

            public override void Test() {
                base.Test();
                // Alphanumeric is needed here because most listed values contain a digit, such as
                // FV1.
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 2, 3));
                string[] values;
                values = new string[] { "FV1", "FV2", "FV3", "FV4", "TIP", "NA" };
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, values));
            }

        }

        private void RefineInfoItems() {
            //may be called when tests aren't conducted so that the derviced types are detected
            //if there was no valid shape (or not tested), abort
            if (!ProperShape) { return; }
            //else, ensure the first 3 items are FVC, LOS, LHC for each subfield, and the last 3 are RHC, TVC, BVC
            foreach (Classes.Tagged.SubField sf in SubFields) {
                sf.InformationItems[0] = new FVC(sf.InformationItems[0]);
                sf.InformationItems[1] = new LOS(sf.InformationItems[1]);
                sf.InformationItems[2] = new LHC(sf.InformationItems[2]);
                sf.InformationItems[3] = new RHC(sf.InformationItems[3]);
                sf.InformationItems[4] = new TVC(sf.InformationItems[4]);
                sf.InformationItems[5] = new BVC(sf.InformationItems[5]);
            }
        }

        public override bool ProperShape {
            get {
                //between 1 and 12 subfields; and each subfield must contain 6 information items
                return (SubFields.Count >= 1 && SubFields.Count <= 12 && SubFields.All(s => s.InformationItems.Count == 6));
            }
        }

        public override void Test() {
            // Wrapping runs before the base tests so items are typed first. The count checks still
            // run on a malformed field, but the return below then skips the item tests.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 12));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 6);
            if (!ProperShape) { return; }
            //test the information items
            TestInfoItems();
        }

    }    

}
