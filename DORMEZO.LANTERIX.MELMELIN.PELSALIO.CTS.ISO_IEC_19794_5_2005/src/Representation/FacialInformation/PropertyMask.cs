/*
 * Decodes the 3-byte property mask of a facial image into flags read from NumericValue. Bit 0 says
 * whether properties are specified, bits 1–10 each mark one property, and bits 11–23 are reserved.
 * Each flag property tests a single bit, and DataValueContext lists every flag as 0 or 1 on its
 * own line, followed by the reserved bits. Test adds three level-1 results: a maximum-value check,
 * a check that bit 0 is set whenever anything is set, and a check that the reserved bits are zero.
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
    /// PropertyMask (3 bytes) - Each bit specifies the attribute or status of properties required for adequate use of the facial image.
    /// </summary>
    public class PropertyMask : Field
    {
        /// <summary>
        /// Bit 0 set when properties are specified, bits 1-10 hold the individual properties, bits 11-23 are reserved.
        /// </summary>
        public PropertyMask()
        {
            FieldName = "Property Mask";
            MinLength = 3;
            MaxLength = 3;
            SpecialType = eSpecial.None;
        }

        public PropertyMask(byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        public bool Beard
        {
            // Mask 0b1000 is bit 3. The other flags follow the same pattern, one bit each, from
            // Glasses at bit 1 up to FeatureDistortingMedicalCondition at bit 10.
            get { return (NumericValue & 0b1000) != 0; }
        }

        public bool Blink
        {
            get { return (NumericValue & 0b100000) != 0; }
        }

        public bool DarkGlasses
        {
            get { return (NumericValue & 0b1000000000) != 0; }
        }

        public override string DataValueContext
        {
            get
            {
                // The lines follow bit order 0–10, not the order in which the properties are
                // declared. The last line prints the reserved bits as three hex digits only when
                // they are nonzero, e.g. 0x001 when only bit 11 is set.
                var context = new[]
                {
                    $"Properties Are Specified: {(PropertiesSpecified ? "1" : "0")}",
                    $"Glasses: {(Glasses ? "1" : "0")}",
                    $"Moustache: {(Moustache ? "1" : "0")}",
                    $"Beard: {(Beard ? "1" : "0")}",
                    $"Teeth Visible: {(TeethVisible ? "1" : "0")}",
                    $"Blink (either or both eyes closed): {(Blink ? "1" : "0")}",
                    $"Mouth Open: {(MouthOpen ? "1" : "0")}",
                    $"Left Eye Patch: {(LeftEyePatch ? "1" : "0")}",
                    $"Right Eye Patch: {(RightEyePatch ? "1" : "0")}",
                    $"Dark Glasses (medical): {(DarkGlasses ? "1" : "0")}",
                    $"Feature Distorting Medical Condition: {(FeatureDistortingMedicalCondition ? "1" : "0")}",
                    ReservedBits != 0 ? $"Reserved Bits (11-23): 0x{ReservedBits:X3} (WARNING: Should be 0)" : $"Reserved Bits (11-23): 0"
                };
                // The lines are joined with Environment.NewLine, so the separator depends on the
                // platform.
                return string.Join(Environment.NewLine, context);
            }
        }

        public bool FeatureDistortingMedicalCondition
        {
            get { return (NumericValue & 0b10000000000) != 0; }
        }

        public bool Glasses
        {
            get { return (NumericValue & 0b10) != 0; }
        }

        public bool LeftEyePatch
        {
            get { return (NumericValue & 0b10000000) != 0; }
        }

        public bool Moustache
        {
            get { return (NumericValue & 0b100) != 0; }
        }

        public bool MouthOpen
        {
            get { return (NumericValue & 0b1000000) != 0; }
        }

        public bool PropertiesSpecified
        {
            get { return (NumericValue & 0b1) != 0; }
        }

        public uint ReservedBits
        {
            // Shifting right by 11 drops bits 0–10, and the 0x1FFF mask keeps 13 bits, i.e. bits
            // 11–23. For NumericValue 0x803 this gives 1, while PropertiesSpecified and Glasses
            // are also true.
            get { return (NumericValue >> 11) & 0x1FFF; }
        }

        public bool RightEyePatch
        {
            get { return (NumericValue & 0b100000000) != 0; }
        }

        public bool TeethVisible
        {
            get { return (NumericValue & 0b10000) != 0; }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            // Any set bit from 11 to 23 puts the value above 0x7FF, so a single reserved bit is
            // reported both by MaxValue and by ReservedBitsValue.
            Results.Add(MaxValue());
            Results.Add(Value());
            Results.Add(ReservedBitsValue());
        }

        private Result MaxValue()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("20") + " - Value is Within Allowable Range";
            // 0b111_1111_1111 is 0x7FF (2047), the value with every bit from 0 to 10 set.
            return AssertTest.LessThanEqual(eLevel.L1, assertion, Data, (uint)0b111_1111_1111, false);
        }

        private Result ReservedBitsValue()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("20.2") + " - Reserved Bits Must Be Zero";

            // ReservedBits is the same property that DataValueContext prints, so this check and
            // the displayed text always agree.
            if (ReservedBits != 0)
            {
                return new Result(eLevel.L1, assertion, eResult.Error, $"Reserved bits (11-23) must be zero. Found: 0x{ReservedBits:X3}");
            }

            return new Result(eLevel.L1, assertion, eResult.Ok, "Reserved bits (11-23) are correctly set to zero");
        }

        private Result Value()
        {
            var assertion = ISO_IEC_19794_5.GetFormattedAssertion("20.1") + " - Properties Are Set or Value is 0";

            // Only bit 0 is tested, through the odd/even check. 0 passes as nothing set and 3
            // (bits 0 and 1) passes, but 2 (Glasses without bit 0) fails. A mask holding only
            // reserved bits, e.g. 0x800, is even and fails here too.
            if (NumericValue == 0 || NumericValue % 2 == 1)
            {
                var message = NumericValue == 0 ? "No properties are set (value is 0)" : "Properties are correctly specified with flag set";
                return new Result(eLevel.L1, assertion, eResult.Ok, message);
            }

            return new Result(eLevel.L1, assertion, eResult.Error, "Properties Are Set, but the 'Properties Are Specified' Flag is Not");
        }
    }
}
