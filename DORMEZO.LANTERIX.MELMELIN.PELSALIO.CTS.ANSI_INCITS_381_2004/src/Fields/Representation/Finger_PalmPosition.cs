/*
 * Defines the one-byte position code of a finger or palm representation, valid only inside three
 * separate ranges. Unlike the other value checks, Value passes NumericValue rather than the raw
 * bytes to the assertion. This class does not override GetTemplate.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Representation
{
    public class Finger_PalmPosition : Field
    {
        public Finger_PalmPosition()
        {
            FieldName = "Finger/Palm Position";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations.eSpecial.None;
        }

        public Finger_PalmPosition(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // The ranges leave gaps: 11, 12 and 16 to 19 lie outside all three, so a code of 12
            // fails while 14 passes.
            List<ValueRange> lstRanges = new List<ValueRange>();
            lstRanges.Add(new ValueRange(0, 10));
            lstRanges.Add(new ValueRange(13, 15));
            lstRanges.Add(new ValueRange(20, 36));

            return AssertTest.MemberOfMultipleRanges(Library.Enumerations.eLevel.L1, "Assertion 22: Value", NumericValue, lstRanges);
        }
    }
}
