using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// XmlInclude lets the serializer write the ACN and ASP items that replace the generic items in
    /// the SubFields.
    /// </summary>
    [XmlInclude(typeof(ACN))]
    [XmlInclude(typeof(ASP))]
    public class Field_XX_995 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_XX_995() { }
        public Field_XX_995(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Associated Context";
            Mnemonic = "ASC";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Typing the items in the constructor means a malformed field keeps its generic items,
            // because RefineInfoItems returns early on a bad shape.
            RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                // From 1 to 255 subfields, each with exactly two items; anything else stops
                // item-level testing.
                if (SubFields.Count < 1 || SubFields.Count > 255) return false;

                foreach (SubField sf in SubFields)
                    if (sf.InformationItems.Count != 2)
                        return false;

                return true;
            }
        }

        /// <summary>
        /// Swaps generic items for typed ACN and ASP items so that TestInfoItems runs their own
        /// rules.
        /// </summary>
        void RefineInfoItems()
        {
            if (!ProperShape) return;

            foreach (SubField sf in SubFields)
            {
                sf.InformationItems[0] = new ACN(sf.InformationItems[0]);
                // The second item is typed only when it has a tag and data, so an empty optional
                // ASP stays generic and skips ASP tests.
                if (Utilities.TraditionalUtils.SubFieldUtilities.InfoItemTagAndDataPresent(sf, 1))
                    sf.InformationItems[1] = new ASP(sf.InformationItems[1]);
            }
        }
        public override void Test()
        {
            // Repeated here because the field may have been built with the parameterless
            // constructor, which never refines; rewrapping an item already typed copies its state.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 255));

            List<uint> optionalIiCounts = new List<uint> { 2 };
            // Each subfield needs 2 mandatory items, and 2 is also the only allowed optional
            // count, so 1 or 3 items fail.
            SubFieldLevelTests.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, optionalIiCounts);

            if (!ProperShape) return;

            TestInfoItems();
        }

        /// <summary>
        /// Associated context number: numeric, 1 to 3 digits, value 1 to 255, matching the
        /// 255-subfield limit.
        /// </summary>
        public class ACN : InformationItem
        {
            public ACN() { }
            public ACN(InformationItem item)
            {
                Mnemonic = "ACN";
                ContentDescription = string.Empty;
                Data = item.Data;
                // Shares the results list of the wrapped item so results recorded earlier are
                // kept.
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();

                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));

                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 3));

                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 1, 255));
            }
        }
        /// <summary>
        /// Associated segment position: optional, numeric, 1 to 2 digits, value 1 to 99.
        /// </summary>
        public class ASP : InformationItem
        {
            public ASP() { }
            public ASP(InformationItem item)
            {
                Mnemonic = "ASP";
                ContentDescription = string.Empty;
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Optional;
            }
            public override void Test()
            {
                base.Test();

                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));

                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));

                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 1, 99));
            }
        }
    }
}
