using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.Fields.Representation
{
    /// <summary>
    ///     Finger Position Field.
    /// </summary>
    public class FingerPosition : Field
    {
        /// <summary>
        ///     Constructs the Finger Position Field.
        /// </summary>
        public FingerPosition()
        {
            FieldName = "Finger Position";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <inheritdoc />
        public FingerPosition(byte[] data, ulong index) : this() => Data = Parse(data, index);

        /// <inheritdoc />
        public override string DataValueContext
        {
            get
            {
                string label;

                switch (NumericValue)
                {
                    case 0x00:
                        label = "Unknown finger.";
                        break;
                    case 0x01:
                        label = "Right thumb.";
                        break;
                    case 0x02:
                        label = "Right index finger.";
                        break;
                    case 0x03:
                        label = "Right middle finger.";
                        break;
                    case 0x04:
                        label = "Right ring finger.";
                        break;
                    case 0x05:
                        label = "Right little finger.";
                        break;
                    case 0x06:
                        label = "Left thumb.";
                        break;
                    case 0x07:
                        label = "Left index finger.";
                        break;
                    case 0x08:
                        label = "Left middle finger.";
                        break;
                    case 0x09:
                        label = "Left ring finger.";
                        break;
                    case 0x0A:
                        label = "Left little finger.";
                        break;
                    default:
                        label = string.Empty;
                        break;
                }

                return label;
            }
        }

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();

            // Data that has been overridden is not range-checked, and only base.Test() applies.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        /// <summary>
        ///     <value> Check finger position value fits within defined range </value>
        /// </summary>
        /// <returns> <see cref="Result"/> </returns>
        private Result Value()
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("12") + " - Value Within Range";
            // The values 0 to 10 match the labels in DataValueContext. Anything above 10 fails and
            // has no label.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0x0u, 0x0Au);
        }
    }

    /// <summary>
    ///     View Number/Impression Type Field.
    /// </summary>
    public class ViewNumber_ImpressionType : Field
    {
        /// <summary>
        ///     Constructs the View Number/Impression Type Field.
        /// </summary>
        public ViewNumber_ImpressionType()
        {
            FieldName = "View Number / Impression Type";
            MinLength = 1;
            MaxLength = 1;
            // The byte holds two 4-bit parts. For example, 0x23 gives view number 2 (the high
            // nibble) and impression type 3 (the low nibble).
            SpecialType = eSpecial.None; // Mixed, not entirely range
        }

        /// <inheritdoc />
        public ViewNumber_ImpressionType(byte[] data, ulong index) : this() => Data = Parse(data, index);

        /// <inheritdoc />
        public override string DataValueContext
        {
            get
            {
                var viewNumberSection = $"View Number: {StringMarkup.ToOrdinal(ViewNumber)} view.";
                // The labels cover 0 to 8, but ImpressionType_Value accepts only 0, 1, 2, 3 and 8.
                // A value such as 4 gets a label and still fails the test.
                var impressionType = ImpressionType switch
                {
                    0x0 => "Live-scan plain.",
                    0x1 => "Live-scan rolled.",
                    0x2 => "Nonlive-scan plain.",
                    0x03 => "Nonlive-scan rolled.",
                    0x04 => "Latent impression.",
                    0x05 => "Latent tracing.",
                    0x06 => "Latent photo.",
                    0x07 => "Latent lift.",
                    0x08 => "Swipe.",
                    _ => string.Empty,
                };

                return $"{viewNumberSection}{Environment.NewLine}{Environment.NewLine}Impression Type: {impressionType}";
            }
        }

        /// <summary>
        ///     Impression type value.
        /// </summary>
        public uint ImpressionType => (uint)(NumericValue & ~0xF0);

        /// <summary>
        ///     The view number.
        /// </summary>
        public uint ViewNumber => NumericValue >> 4; //<See cref="NumericValue"/> Note: 4-bit allows 0-15 range.

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(ViewNumber_Value());
            Results.Add(ImpressionType_Value());
        }

        /// <summary>
        ///     <value> Check it against the defined list <br />(0x0, 0x1, 0x2, 0x3, 0x8) </value>
        /// </summary>
        /// <returns> <see cref="Result"/> </returns>
        private Result ImpressionType_Value()
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("14") +
                            " - Impression Type is Allowable Value";
            // Impression types 4 to 7 are not in the allowed list and fail at level 1.
            return AssertTest.MemberOf(eLevel.L1, assertion, ImpressionType,
                new uint[] { 0x0, 0x1, 0x2, 0x3, 0x8 });
        }

        /// <summary>
        ///     Value within range [0,15]
        /// </summary>
        /// <returns> <see cref="Result" /> </returns>
        private Result ViewNumber_Value()
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("13") +
                            " - L1 Portion: View Number Within Range";
            // A 4-bit value can only be 0 to 15.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, ViewNumber, 0x0u, 0xFu);
        }
    }

    /// <summary>
    ///     Finger Quality Field.
    /// </summary>
    public class FingerQuality : Field
    {
        /// <summary>
        ///     Constructs the Finger Quality Field.
        /// </summary>
        public FingerQuality()
        {
            FieldName = "Finger Quality";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <inheritdoc />
        public FingerQuality(byte[] data, ulong index) : this() => Data = Parse(data, index);

        /// <inheritdoc />
        public override string DataValueContext => $"Finger Quality: {NumericValue}.";

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        /// <summary>
        ///     <value> 0 &lt;= Finger Quality &lt;= 100 </value>
        /// </summary>
        /// <returns> <see cref="Result"/> </returns>
        private Result Value()
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("15") + " - Value Within Range";
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0u, 100u);
        }
    }

    /// <summary>
    ///     Number Of Minutiae Field
    /// </summary>
    public class NumberOfMinutiae : Field
    {
        /// <summary>
        ///     Constructs the Number of Minutiae Field.
        /// </summary>
        public NumberOfMinutiae()
        {
            FieldName = "Number of Minutiae";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <inheritdoc />
        public NumberOfMinutiae(byte[] data, ulong index) : this() => Data = Parse(data, index);

        /// <inheritdoc />
        public override string DataValueContext => $"Number of Minutiae Present: {NumericValue}.";

        /// <summary>
        ///     The template holds one minutia (see SetupAvailableFields), so the count says 1.
        /// </summary>
        public override void GetTemplate() => Data = [1];

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        /// <summary>
        ///     <value> 1 &lt;= Number Of Minutiae &lt;= 255 </value>
        /// </summary>
        /// <returns> <see cref="Result" /> </returns>
        private Result Value()
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("16") + " - Value Within Range";
            // The lower bound is 1, so a record with zero minutiae fails this check.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0x1u, 0xFFu,
                true);
        }
    }

    /// <summary>
    ///     Minutia Type and Minutia X Field
    /// </summary>
    public class MinutiaType_Minutia_X : Field
    {
        /// <summary>
        ///     Construct Minutia Type and Minutia X Field
        /// </summary>
        public MinutiaType_Minutia_X()
        {
            FieldName = "Minutia Type / Minutia X";
            // The 2 bytes hold the type in the top 2 bits and X in the low 14 bits. For example,
            // 0x4123 gives type 1 and X 0x0123, which is 291.
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None; // Mixed, not entirely range.
        }

        /// <inheritdoc />
        public MinutiaType_Minutia_X(byte[] data, ulong index) : this() => Data = Parse(data, index);

        /// <inheritdoc />
        public override string DataValueContext
        {
            get
            {
                // Type 3 can be encoded in 2 bits, but it has no label and fails MinutiaTypeValue.
                var minType = MinutiaType switch
                {
                    0 => "Other Type.",
                    1 => "Ridge Ending.",
                    2 => "Ridge Bifurcation.",
                    _ => string.Empty,
                };

                return $"Start of New Minutia{Environment.NewLine}{Environment.NewLine}Minutia Type: {minType}{Environment.NewLine}{Environment.NewLine}Minutia X: {MinutiaX}";
            }
        }

        /// <summary>
        ///     Minutia type value.
        /// </summary>
        public uint MinutiaType => NumericValue >> 14; //<See cref="NumericValue"/>

        /// <summary>
        ///     Minutia X value.
        /// </summary>
        public uint MinutiaX => (uint)(NumericValue & ~0xC000); //<See cref="NumericValue"/>

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(MinutiaTypeValue());
            Results.Add(MinutiaXValue());
        }

        /// <summary>
        ///     <value> Check the value is within the defined range </value>
        /// </summary>
        /// <returns> <see cref="Result" /> </returns>
        private Result MinutiaTypeValue()
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("17") +
                            " - Minutia Type Value Within Range";
            // Only types 0 to 2 are allowed, so an encoded type of 3 fails.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, MinutiaType, 0x00u, 0x002u);
        }

        /// <summary>
        ///     <value> Check the value is within the defined range </value>
        /// </summary>
        /// <returns> <see cref="Result" /> </returns>
        private Result MinutiaXValue()
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("18") +
                            " - Minutia X Value Within Range";
            // The upper bound 0x3FFF is the largest value the 14-bit X part can hold.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, MinutiaX, 0x00u, 0x3FFFu);
        }
    }
}
