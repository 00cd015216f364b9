using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(FRC))]
    [System.Xml.Serialization.XmlInclude(typeof(CRC))]
    [System.Xml.Serialization.XmlInclude(typeof(REC))]
    [System.Xml.Serialization.XmlInclude(typeof(IDC))]
    public class Field_01_003 : Field
    {
        public Field_01_003()
            : base()
        {
        }

        public Field_01_003(Field baseField)
            : base(baseField)
        {
            Name = "Transaction Content";
            Abbreviation = "CNT";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// The first subfield and at least one record subfield, each of two items.
        /// </summary>
        public override Boolean ProperShape
        {
            get
            {
                if (SubFields.Count < 2)
                {
                    return false;
                }

                return SubFields.All(sf => sf.InformationItems.Count == 2);
            }
        }

        private void RefineInfoItems()
        {
            if (!ProperShape) return;

            SubFields[0].InformationItems[0] = new FRC(SubFields[0].InformationItems[0]);
            SubFields[0].InformationItems[1] = new CRC(SubFields[0].InformationItems[1]);
            for (int i = 1; i < SubFields.Count; i++)
            {
                SubFields[i].InformationItems[0] = new REC(SubFields[i].InformationItems[0]);
                SubFields[i].InformationItems[1] = new IDC(SubFields[i].InformationItems[1]);
            }
        }

        public override void Test()
        {
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountGreaterThanEqual(this, 2));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 2);

            if (!ProperShape)
            {
                return;
            }

            SubfieldsMatchCRC();

            TestInfoItems();
        }

        /// <summary>
        /// CRC (item 2 of the first subfield) counts the subfields that follow it.
        /// </summary>
        private void SubfieldsMatchCRC()
        {
            InformationItem infoItem = SubFieldUtilities.GetInformationItemAt(this, 0, 1);
            if (SubFieldUtilities.InformationItemIsNullOrEmpty(infoItem))
            {
                return;
            }

            uint crcValue = infoItem.NumericValue();
            uint subFieldCount = (uint)(SubFields.Count - 1);

            infoItem.Results.Add(AssertTest.Equal(eLevel.L2, "1.003-CRC-Matches Subfields", subFieldCount, crcValue));
        }

        public class FRC : InformationItem
        {
            public FRC() { }
            public FRC(IInformationItem item)
            {
                Mnemonic = "FRC";
                Description = "First Record Category Code";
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
                Results.Add(InformationItemLevelTests.CharCountEquals(this, 1));
                Results.Add(InformationItemLevelTests.ValueEquals(this, "1"));
            }
        }

        public class CRC : InformationItem
        {
            public CRC() { }
            public CRC(IInformationItem item)
            {
                Mnemonic = "CRC";
                Description = "Content Record Count";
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
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 1u, 999u));
            }
        }

        public class REC : InformationItem
        {
            public REC() { }
            public REC(IInformationItem item)
            {
                Mnemonic = "REC";
                Description = "Record Category Code";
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
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 2u, 99u));
            }
        }

        public class IDC : InformationItem
        {
            public IDC() { }
            public IDC(IInformationItem item)
            {
                Mnemonic = "IDC";
                Description = "Information Designation Character";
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
                Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 0u, 99u));
            }
        }
    }
}
