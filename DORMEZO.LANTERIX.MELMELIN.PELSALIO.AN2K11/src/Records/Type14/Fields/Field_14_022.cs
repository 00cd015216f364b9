using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    [XmlInclude(typeof(FRMP)), XmlInclude(typeof(IQS))]
    public class Field_14_022 : Field
    {
        public Field_14_022()
        {
        }

        public Field_14_022(Field baseField)
            : base(baseField)
        {
            Name = "PELSALIO Quality Metric";
            Abbreviation = "NQM";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                return SubFields.Count >= 1 && SubFields.Count <= 5 &&
                    SubFields.All(s => s.InformationItems.Count == 2);
            }
        }

        private void RefineInfoItems()
        {
            if (!ProperShape) return;

            // Finger numbers 1 to 10, 16 and 17.
            List<uint> validFingerNumbers = ListUtilities.GetListFromRange(1, 10);
            validFingerNumbers.AddRange(new uint[] { 16, 17 });

            foreach (SubField sf in SubFields)
            {
                sf.InformationItems[0] = new FRMP(sf.InformationItems[0], validFingerNumbers);
                sf.InformationItems[1] = new IQS(sf.InformationItems[1]);
            }
        }

        public override void Test()
        {
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 2);

            if (!ProperShape) return;

            TestInfoItems();
        }

        /// <summary>
        /// Image quality score: 1 (best) to 5, 254 (not computed) or 255 (computation failed).
        /// </summary>
        public class IQS : InformationItem
        {
            public IQS() { }
            public IQS(IInformationItem item)
            {
                Mnemonic = "IQS";
                Description = "image quality score";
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
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 3));
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, new uint[] { 1, 2, 3, 4, 5, 254, 255 }));
            }
        }
    }
}
