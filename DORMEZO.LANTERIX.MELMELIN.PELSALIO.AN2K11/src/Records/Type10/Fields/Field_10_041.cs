/*
 * Validates a dependent field made of two mandatory numeric items in its first subfield: height,
 * then width. The copy constructor sets the metadata and wraps the items as HGT and WID. Test
 * wraps them again, runs the base checks and a two-item count, and tests each item only when the
 * shape holds. Both items accept 1 to 3 digits with a value of at least 1, which allows 1 to 999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(HGT))]
    [System.Xml.Serialization.XmlInclude(typeof(WID))]
    public class Field_10_041 : Field
    {
        #region Constructors
        
        public Field_10_041()
            : base()
        { }
        public Field_10_041(Field baseField)
            : base(baseField)
        {
            Name = "SMT Size";
            Abbreviation = "SMS";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();
        }

        #endregion

        /// <summary>
        /// The shape holds when ProperShapeInfoItems accepts two items. Both RefineInfoItems and
        /// the item tests wait on it.
        /// </summary>
        public override bool ProperShape { get { return FieldLevelTests.ProperShapeInfoItems(this, 2); } }

        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;
            // Reading SubFields[0] and item indexes 0 and 1 directly relies on the shape check
            // above.
            var sfItems = this.SubFields[0];
            sfItems.InformationItems[0] = new HGT(sfItems.InformationItems[0]);
            sfItems.InformationItems[1] = new WID(sfItems.InformationItems[1]);
        }

        #region Methods

        public override void Test()
        {
            // Wrapping again covers fields made with the parameterless constructor. The wrappers
            // copy the data and results, so a second wrap loses nothing.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.InfoItemCountAllMandatory(this, 2));
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        #endregion

        public class HGT : InformationItem
        {
            #region Constructors

            public HGT()
                : base()
            { }
            /// <summary>
            /// Copies the data, results and parent ids from the raw item instead of calling
            /// base(item), then marks the item mandatory.
            /// </summary>
            public HGT(IInformationItem item)
            {
                Mnemonic = @"HGT";
                Description = @"height";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            #endregion

            #region Methods

            public override void Test()
            {
                // For example, "480" passes all three checks, "0" fails the minimum of 1, and
                // "1200" fails the limit of 3 characters.
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 3));
                Results.Add(InformationItemLevelTests.ValueGreaterThanEqual(this, 1));
            }
        
            #endregion
        }

        public class WID : InformationItem
        {
            #region Constructors

            public WID()
                : base()
            { }
            public WID(IInformationItem item)
            {
                Mnemonic = @"WID";
                Description = @"width";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            #endregion
            #region Methods

            /// <summary>
            /// These are the same rules as HGT, so a width of "0" or "1000" is rejected.
            /// </summary>
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 3));
                Results.Add(InformationItemLevelTests.ValueGreaterThanEqual(this, 1));
            }
        
            #endregion
        }
    }
}
