/*
 * Describes the two-byte type code of an extended data area. It maps the code to a text label and
 * checks whether the code is a defined or vendor value. The label in DataValueContext and the
 * check in Value classify codes independently, so each must be edited on its own.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas
{
    public class ExtendedDataAreaTypeCode : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public ExtendedDataAreaTypeCode()
        {
            FieldName = "Extended Data Area Type Code";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public ExtendedDataAreaTypeCode(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                string s;
                switch (NumericValue)
                {
                    case 0x0000:
                        s = "Reserved by SC 37 for future use.";
                        break;
                    case 0x0001:
                        s = "Ridge Count Data.";
                        break;
                    case 0x0002:
                        s = "Core and Delta Data.";
                        break;
                    case 0x0003:
                        s = "Zonal Quality Data.";
                        break;
                    default:
                        // Codes up to 0x00FF are reserved. Above that, a code whose low byte is
                        // zero, such as 0x0200, is reserved, and any other code up to 0xFFFF, such
                        // as 0x1234 or 0xFF01, is vendor specific.
                        if (NumericValue <= 0x00FF) s = "Reserved by SC 37 for future use.";
                        else if (NumericValue <= 0xFF00 && (NumericValue & 0x00FF) == 0x0000) s = "Reserved by SC 37 for future use.";
                        else if (NumericValue <= 0xFFFF) s = "Vendor Specific Extended Data.";
                        else s = "Unknown";
                        break;
                }

                return s;
            }
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assert = ISO_IEC_19794_2.GetFormattedAssertion("25") + " - Value is Allowed";
            // Code 0 and codes 0x0004 through 0x0100 yield a reserved message instead of a pass or
            // fail. Any other code, such as 0x0002 or 0x0101, goes to the two-range check, which
            // accepts 1 to 3 and 0x0101 to 0xFFFF.
            if (NumericValue != 0 && (NumericValue >= 0x0004 && NumericValue <= 0x0100) == false)
            {
                return AssertTest.InclusiveTwoRanges(eLevel.L1, assert, Data, 0x0001, 0x0003, 0x0101, 0xFFFF);
            }
            else
            {
                return new Result(eLevel.L1, assert, eResult.Message, $"Value {NumericValue} is reserved.");
            }
        }
    }

}
