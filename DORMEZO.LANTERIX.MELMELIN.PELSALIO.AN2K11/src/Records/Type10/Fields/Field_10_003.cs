/*
 * Gives a generic parsed field the Image Type name for Type 10 records, marks it mandatory and
 * treats it as one information item. Tests run in stages: base checks, count checks, then content
 * checks only when ProperShape_Is1x1 accepts the field's layout.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_003 : Field
    {
        public Field_10_003() { }
        public Field_10_003(Field baseField)
            : base(baseField)
        {
            Name = "Image Type";
            Abbreviation = "IMT";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // A field whose layout is wrong returns here, so it gets no character, length or table
            // results.
            if (!ProperShape)
                return;
            // Only letters and the hyphen are allowed.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha, special: new byte[] { (byte)'-' }));
            // Lengths 4 through 11 pass.
            Results.Add(FieldLevelTests.CharCountRange(this, 4, 11, false));
            // The value must also be an entry of Table58.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Table58 as Table<string>));
        }
    }
}
