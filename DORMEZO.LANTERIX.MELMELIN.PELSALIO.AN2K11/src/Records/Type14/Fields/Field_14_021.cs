/*
 * Validates a field of 1 to 5 repeating subfields with five information items each. The copying
 * constructor sets metadata and, when ProperShape already holds, swaps each subfield's generic
 * items for typed ones. Test repeats that swap, runs the base and count checks, and tests the
 * items only for a proper shape. The nested FRSP wraps the first item of each subfield.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    //Finger Segment Position
    [XmlInclude(typeof(RHC))]
    [XmlInclude(typeof(BVC))]
    [XmlInclude(typeof(TVC))]
    [XmlInclude(typeof(Field_14_021.FRSP))]
    [XmlInclude(typeof(LHC))]
    public class Field_14_021 : Classes.Tagged.Field
    {
        public Field_14_021() { }
        public Field_14_021(Classes.Tagged.Field baseField) : base(baseField)
        {
            Name = "Finger Segment Position";
            Abbreviation = "SEG";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count < 1 || SubFields.Count > 5) { return false; }
                //ALL subfields MUST have 5 information items:
                if (!SubFields.All(s => s.InformationItems.Count == 5)) { return false; }
                return true;
            }
        }
        private void RefineInfoItems()
        {
            // Items 0 to 4 are indexed below, which is valid only because ProperShape guarantees
            // five per subfield. A field of the wrong shape keeps its generic items.
            if (!ProperShape) { return; }
            //Will have multiple repeating subfields, each subfield will have 5 information items:
            foreach (SubField subField in SubFields)
            {
                // Slots are replaced in place in the order FRSP, LHC, RHC, TVC, BVC, so an item's
                // position alone decides which typed checks it later gets.
                subField.InformationItems[0] = new FRSP(subField.InformationItems[0]);
                subField.InformationItems[1] = new LHC(subField.InformationItems[1]);
                subField.InformationItems[2] = new RHC(subField.InformationItems[2]);
                subField.InformationItems[3] = new TVC(subField.InformationItems[3]);
                subField.InformationItems[4] = new BVC(subField.InformationItems[4]);
            }
        }
        public override void Test()
        {
            // Repeated here because the parameterless constructor never refines, so a field built
            // that way gets typed items only at this point.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 5);
            // Stopping here keeps TestInfoItems from reaching a subfield that has other than five
            // items.
            if (!ProperShape) { return; }
            TestInfoItems();
        }

        /// <summary>
        /// Takes over the generic item's data, results and parent numbers, and marks the item
        /// mandatory.
        /// </summary>
        public class FRSP : InformationItem
        {
            //Friction Ridge Segment Position
            public FRSP() { }
            public FRSP(IInformationItem item)
            {
                Mnemonic = "FRSP";
                Description = "friction ridge segment position";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                // Allowed values come from the range helper for 1 to 10, with 16 and 17 appended,
                // so 11 through 15 always fail.
                List<uint> list = ListUtilities.GetListFromRange(1, 10);
                list.AddRange(new uint[] { 16, 17 });
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, list.ToArray()));
            }
        }
    }
}
