/*
 * Checks a single-item ASCII field of 13 to 16 characters and then checks its format, which is
 * chosen by the first byte. Test adds the type and length results and then the one result that
 * Format returns. Format reads the raw bytes of the only information item and takes one of four
 * branches: empty data, a leading 'M', a leading 'P', or any other first byte, which is an error.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    public class Field_XX_903 : Field
    {
        #region Constructors

        public Field_XX_903()
            : base()
        { }
        public Field_XX_903(Field baseField)
            : base(baseField)
        {
            Name = "Device Unique Identifier";
            Abbreviation = "DUI";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        #region Methods

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape)
                return;
            Results.Add(FieldLevelTests.CharType(this, eCharType.Ascii));
            Results.Add(FieldLevelTests.CharCountRange(this, 13, 16));
            Results.Add(Format());
        }
        public Result Format()
        {
            // The field number is padded to three digits, so record type 16, field 903 gives
            // "16.903-Value". Format runs even when the length checks in Test have already failed.
            string description = string.Format("{0}.{1:000}-Value", RecordType, FieldNumber);
            var result = eResult.Ok;
            string explanation;
            var data = SubFieldUtilities.GetSingleInformationItem(this).Data;
            string dui = Ascii.ToString(data);
            string simpleMessage = string.Format("{0}: {1} Is Valid DUI Format", description, dui);

            // Empty data is tested first so that data[0] below is never read from an empty array.
            if (data.Length == 0)
            {
                result = eResult.Error;
                explanation = "No Data";
            }
            else if (data[0] == (byte)'M')
            {
                // An 'M' value must be exactly 13 characters, and the bytes after the 'M' must
                // pass AllHex. For example, "M0123456789AB" passes, but the same value with 'G' in
                // place of the last character fails.
                explanation = string.Format("First Byte Is ASCII Value M, MAC Format: Data Type Hex and Data Length EQ {0}.",13);
                var r = FieldLevelTests.CharCountEquals(this, 13);
                bool bHex = Ascii.AllHex(ByteUtilities.SubSection(data, 1, (uint)(data.Length - 1)));
                if (r.Results == eResult.Error || !bHex) result = eResult.Error;
            }
            else if (data[0] == (byte)'P')
            {
                // A 'P' value takes its outcome from the item-level length check of 13 to 16. That
                // result and an opaque-value result are also added directly to Results.
                explanation = string.Format("First Byte Is ASCII Value P, Processor ID: Data Length GTE {0}, LTE {1}.", 13, 16);
                var r = InformationItemLevelTests.CharCountRange(SubFieldUtilities.GetSingleInformationItem(this),13,16);
                Results.Add(r);
                Results.Add(FieldLevelTests.ValueOpaque(this, ""));
                result = r.Results;
            }
            else
            {
                // Any other first byte, such as 'S', makes the format an error.
                explanation = string.Format("First Byte Must Be ASCII Value {0} OR {1}.",(int)'M',(int)'P');
                result = eResult.Error;
            }
            return new Result(eLevel.L1, simpleMessage, result, explanation);
        }

        #endregion
    }
}
