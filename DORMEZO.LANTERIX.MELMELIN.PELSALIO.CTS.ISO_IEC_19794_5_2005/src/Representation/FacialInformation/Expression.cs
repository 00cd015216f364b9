/*
 * Decodes and checks the 2-byte facial expression code. DataValueContext, the Is... properties and
 * Value all sort NumericValue into the same groups: the eight defined codes 0–7, a reserved range
 * 8–32767 and a vendor range 32768–65535. Test runs the base checks and, unless OverrideData is
 * set, adds one level-1 result. That result is an error for reserved codes, a pass for vendor
 * codes, and a 0–7 range check for everything else.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;
using eResult = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005.Fields.Representation.FacialInformation
{
    /// <summary>
    /// Expression (2 bytes) - The encoding of the facial expression in the facial image.
    /// </summary>
    public class Expression : Field
    {
        /// <summary>
        /// 0 Unspecified
        /// 1 Neutral
        /// 2 Smile drawn from closed lips
        /// 3 Smile with open lips, inside lip contours contain teeth
        /// 4 Raised eyebrows
        /// 5 Eyes looking away
        /// 6 Squinting
        /// 7 Frowning
        /// 8-32767 Reserved
        /// 32768-65535 Vendor specific
        /// </summary>
        public Expression()
        {
            FieldName = "Expression";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public Expression(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Codes 0–7 are matched exactly and the two guarded cases cover the ranges.
                // Anything outside those ranges reaches default and yields null instead of a
                // description.
                switch (NumericValue)
                {
                    case 0:
                        return "Unspecified.";
                    case 1:
                        return "Neutral (non-smiling with both eyes open and mouth closed).";
                    case 2:
                        return "Smile where the inside of the mouth and/or teeth is not exposed (closed jaw).";
                    case 3:
                        return "Smile where the inside o the mouth and/or teeth is exposed.";
                    case 4:
                        return "Raised eyebrows.";
                    case 5:
                        return "Eyes looking away from camera.";
                    case 6:
                        return "Squinting.";
                    case 7:
                        return "Frowning.";
                    // A constant case label cannot express a range, so the ranges use pattern
                    // guards. They are tried only after the exact codes 0–7.
                    case var _ when NumericValue >= 8 && NumericValue <= 32767:
                        return "Reserved.";
                    case var _ when NumericValue >= 32768 && NumericValue <= 65535:
                        return "Vendor Specific.";
                    default:
                        return null;
                }
            }
        }

        public bool IsEyesLookingAway
        {
            get { return NumericValue == 5; }
        }

        public bool IsFrowning
        {
            get { return NumericValue == 7; }
        }

        public bool IsNeutral
        {
            get { return NumericValue == 1; }
        }

        public bool IsRaisedEyebrows
        {
            get { return NumericValue == 4; }
        }

        /// <summary>
        /// Uses the same bounds as the Reserved case in DataValueContext and the first branch of
        /// Value; change all three together.
        /// </summary>
        public bool IsReserved
        {
            get { return NumericValue >= 8 && NumericValue <= 32767; }
        }

        public bool IsSmileTeethExposed
        {
            get { return NumericValue == 3; }
        }

        public bool IsSmileTeethNotExposed
        {
            get { return NumericValue == 2; }
        }

        public bool IsSquinting
        {
            get { return NumericValue == 6; }
        }

        public bool IsUnspecified
        {
            get { return NumericValue == 0; }
        }

        /// <summary>
        /// Matches the vendor range used by DataValueContext and Value, so a code of 40000 is true
        /// here and passes check 23.
        /// </summary>
        public bool IsVendorDefined
        {
            get { return NumericValue >= 32768 && NumericValue <= 65535; }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        // 23: The value shall be 0, 1, 2, 3, 4, 5, 6, 7 or in the range 32768 – 65535.
        private Result Value()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("23") + " - Value is an Allowable Value";

            // The reserved range is tested first and gives an Error directly, with the bounds
            // printed as four hex digits. For example, 100 reports "falls within reserved range
            // (0x0008-0x7FFF)".
            if (NumericValue >= 8 && NumericValue <= 32767)
            {
                return new Result(eLevel.L1, assertion, eResult.Error,
                    $"Value ({NumericValue}) falls within reserved range (0x{8:X4}-0x{32767:X4})");
            }
            else if (NumericValue >= 32768 && NumericValue <= 65535)
            {
                // Vendor codes lie outside 0–7 but must pass. They therefore get an Ok result
                // here, before the generic range check could reject them.
                return new Result(eLevel.L1, assertion, eResult.Ok,
                    $"Value ({NumericValue}) falls within vendor-defined range (0x{32768:X4}-0x{65535:X4})");
            }
            else
            {
                // Only values below 8 or above 65535 get this far. The range check passes the
                // eight defined codes and fails anything larger.
                return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, (uint)0, (uint)7);
            }
        }
    }
}
