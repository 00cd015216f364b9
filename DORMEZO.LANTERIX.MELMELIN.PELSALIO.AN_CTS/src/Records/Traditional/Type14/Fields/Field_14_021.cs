using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /// <summary>
    /// XmlInclude entries let the serializer handle the typed items placed in SubFields by
    /// RefineInfoItems.
    /// </summary>
    [XmlInclude(typeof(FRSP))]
    [XmlInclude(typeof(Info_XX_YYY_RHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_BVC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_LHC_2011))]
    [XmlInclude(typeof(Info_XX_YYY_TVC_2011))]
    public class Field_14_021 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_14_021() { }

        public Field_14_021(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Finger Segment Position";
            Mnemonic = "SEG";
            CondCode = Enumerations.eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        /// <summary>
        /// From 1 to 5 subfields with exactly five items each; any other count leaves the items
        /// generic and untested.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count < 1 || SubFields.Count > 5)
                    return false;

                return SubFields.All(s => s.InformationItems.Count == 5);
            }
        }
        /// <summary>
        /// Item order is fixed: position, then left, right, top and bottom coordinates.
        /// </summary>
        void RefineInfoItems()
        {
            if (!ProperShape) return;

            foreach (SubField sf in SubFields)
            {
                sf.InformationItems[0] = new FRSP(sf.InformationItems[0]);
                sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_XX_YYY_LHC_2011(RecordType, FieldNumber));
                sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_XX_YYY_RHC_2011(RecordType, FieldNumber));
                sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_XX_YYY_TVC_2011(RecordType, FieldNumber));
                sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_XX_YYY_BVC_2011(RecordType, FieldNumber));
            }
        }
        public override void Test()
        {
            // Refines again before testing, so fields made without the copy constructor still get
            // typed items.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 5);

            if (!ProperShape) return;

            TestInfoItems();
        }

        public class FRSP : InformationItem
        {
            public FRSP() { }
            public FRSP(InformationItem item)
            {
                Mnemonic = "FRSP";
                ContentDescription = "friction ridge segment position";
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

                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));

                // Allowed positions are 1 through 10 plus 16 and 17, which gives 12 values; 11 to
                // 15 fail.
                List<uint> range = ListUtilities.GetListFromRange(1, 10);
                range.AddRange(new uint[] { 16, 17 });
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, range.ToArray()));
            }
        }
    }
}
