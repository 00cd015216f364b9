/*
 * A two-byte version-type field whose test, unless override data is set, asserts at level two that
 * its value falls within 1 to 65535 inclusive.
 */
#region USING
using System;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes
{
    public class TypeIdentificationCode : Binary.Classes.Field
    {
        public TypeIdentificationCode()
        {
            FieldName = "Type Identification Code";

            // Equal minimum and maximum lengths fix the field at exactly two bytes.
            MinLength = 2;
            MaxLength = 2;
            SpecialType = Binary.Enumerations.eSpecial.Version;
        }
        public TypeIdentificationCode(Byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }
        public override void Test()
        {
            base.Test();

            // With override data set, only the base checks run.
            if (OverrideData != null) return;

            Results.Add(Value());
        }
        Library.Classes.Result Value()
        {
            string assert = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("24"), Library.TestType.WithinRange);

            // Both bounds pass, and a value of 0 fails.
            return Library.AssertTest.InclusiveRange(Library.Enumerations.eLevel.Two, assert, Data, 1u, 65535u);
        }
    }
}
