/*
 * Validates a three-item field named Image Property Code. It replaces the generic information
 * items of the first subfield with typed IHO, IVO and IST items, each with its own range check.
 * The copy constructor and Test both call RefineInfoItems, which swaps the items only when
 * ProperShape sees three. Test then runs the base checks, always adds a count check requiring
 * three mandatory items, and runs the per-item tests only when the shape holds. Each typed item
 * carries over data, results and parent details from the item it replaces.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    /// <summary>
    /// Registers the nested item types with the XML serializer so that the typed items stored in
    /// the subfield's InformationItems can be serialized where the base item type is declared.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Field_17_016.IST)), 
        System.Xml.Serialization.XmlInclude(typeof(Field_17_016.IVO)), 
        System.Xml.Serialization.XmlInclude(typeof(Field_17_016.IHO))]
    public class Field_17_016 : Field
    {
        public Field_17_016() : base() { }

        public Field_17_016(Field baseField) : base(baseField)
        {
            Name = "Image Property Code";
            Abbreviation = "IPC";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            // The parameterless constructor skips this step, so on an object built that way only
            // the call at the start of Test refines the items.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShapeInfoItems(this, 3); }
        }

        private void RefineInfoItems()
        {
            // Without a proper shape, the generic items are left untouched and none of the typed
            // range checks apply.
            if (ProperShape)
            {
                SubField s = SubFields[0];

                // Position sets meaning: item 0 becomes IHO, item 1 becomes IVO and item 2 becomes
                // IST. Swapping these lines would apply the wrong ranges, since IST accepts only 0
                // to 1 while IHO and IVO accept 0 to 2.
                s.InformationItems[0] = new Field_17_016.IHO(s.InformationItems[0]);
                s.InformationItems[1] = new Field_17_016.IVO(s.InformationItems[1]);
                s.InformationItems[2] = new Field_17_016.IST(s.InformationItems[2]);
            }
        }

        public override void Test()
        {
            // Refined first so the typed items, with their own Test overrides, are in place before
            // any testing runs below.
            RefineInfoItems();

            base.Test();

            // This count result is added even when the shape is wrong, while the per-item tests
            // below are skipped in that case.
            Results.Add(FieldLevelTests.InfoItemCountAllMandatory(this, 3));
            
            if (ProperShape) TestInfoItems();
        }

        public class IHO : InformationItem
        {
            public IHO() : base() { }
            /// <summary>
            /// Carries over Data, Results and parent details from the replaced item and sets
            /// Condition to Mandatory, whatever the old item had.
            /// </summary>
            public IHO(IInformationItem item)
            {
                Mnemonic = "IHO";
                Description = "horizontal orientation code";

                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
                // Accepts a single digit from 0 to 2. For example, "3" passes the numeric and
                // length checks but fails this range check.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 2));
            }
        }

        public class IST : InformationItem
        {
            public IST() : base() { }
            public IST(IInformationItem item)
            {
                Mnemonic = "IST";
                Description = "specific scan type";

                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
                // Only 0 or 1 is accepted here, narrower than the 0 to 2 allowed by IHO and IVO,
                // so "2" fails only this check.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 1));
            }
        }

        public class IVO : InformationItem
        {
            public IVO() : base() { }
            public IVO(IInformationItem item)
            {
                Mnemonic = "IVO";
                Description = "vertical orientation code";

                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
                // Same rule as IHO: one digit from 0 to 2.
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0, 2));
            }
        }
    }
}
