/*
 * Gives a Type 10 field the name Face Image Bounding Box Coordinates in Full Image. The
 * constructor replaces the items of the first subfield with typed wrappers: LHC, RHC, TVC and BVC
 * in positions 0 to 3, and BBC in position 4 only when that item has a tag and data. Test first
 * records an item count check, where the fifth item is optional. It then calls TestInfoItems,
 * which lets each wrapper run its own checks, but only when the layout passes ProperShape.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// These attributes let XML serialization write and read the nested item subclasses that
    /// RefineInfoItems puts in place of plain items.
    /// </summary>
    [XmlInclude(typeof(BBC)), XmlInclude(typeof(LHC)), XmlInclude(typeof(RHC)), XmlInclude(typeof(TVC)), XmlInclude(typeof(BVC))]
    public class Field_10_014 : Field
    {
        public Field_10_014() { }
        public Field_10_014(Field baseField)
            : base(baseField)
        {
            Name = "Face Image Bounding Box Coordinates in Full Image";
            Abbreviation = "FIP";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            // Wrapping happens only on this path. A field built with the parameterless constructor
            // keeps plain items.
            RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                // ProperShapeInfoItems is given 5, the full item count including the optional
                // fifth item.
                return FieldLevelTests.ProperShapeInfoItems(this, 5);
            }
        }
        private void RefineInfoItems()
        {
            // Without the right layout the indexes below could be out of range, so nothing is
            // wrapped.
            if (!ProperShape)
                return;
            SubField sf = SubFields[0];
            sf.InformationItems[0] = new LHC(sf.InformationItems[0]);
            sf.InformationItems[1] = new RHC(sf.InformationItems[1]);
            sf.InformationItems[2] = new TVC(sf.InformationItems[2]);
            sf.InformationItems[3] = new BVC(sf.InformationItems[3]);

            // Subfield 0, item index 4 is the optional fifth item. When it has no tag or data it
            // stays a plain item.
            if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 4))
                sf.InformationItems[4] = new BBC(sf.InformationItems[4]);
        }
        public override void Test()
        {
            base.Test();
            // The optional list uses the item number 5, which matches index 4, the position
            // RefineInfoItems treats as optional.
            List<uint> optional = new List<uint>() { 5 };
            Results.Add(FieldLevelTests.InfoItemCountMandatoryAndOptional(this, 5, optional));
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        /// <summary>
        /// Wraps the fifth item. It takes over the source item's data, results and parent
        /// identifiers, and is marked Optional.
        /// </summary>
        public class BBC : InformationItem
        {
            public BBC() { }
            public BBC(IInformationItem item)
            {
                Mnemonic = "BBC";
                Description = "bounding box head position code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Optional;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Alpha));
                // The code must be exactly one letter.
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
                // That letter must also be an entry of Table59.
                Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Table59 as Table<string>));
            }
        }
    }
}
