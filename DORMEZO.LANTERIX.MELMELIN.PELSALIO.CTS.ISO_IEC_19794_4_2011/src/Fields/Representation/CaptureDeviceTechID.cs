/*
 * Represents the one-byte capture device technology identifier of a representation: the byte is
 * parsed from the record, turned into readable text, checked and written as XML. DataValueContext
 * maps each code from 0x00 to 0x14 to its technology name, Test adds one range result for the
 * byte, and ToXElement emits it as a Technology element in the finger image record namespace.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class CaptureDeviceTechID : Field
    {
        #region Capture Device Technology Identifier

        /// <summary>
        /// Sets both MinLength and MaxLength to 1, so the field spans exactly one byte.
        /// </summary>
        public CaptureDeviceTechID()
        {
            FieldName = "Capture Device Technology Identifier";
            MinLength = 1;
            MaxLength = 1;

            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the name, lengths and special type are
        /// already set when Parse reads the byte at index into Data.
        /// </summary>
        public CaptureDeviceTechID(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Codes run without gaps from 0x00 to 0x14 (0 to 20), the same span Value accepts;
                // for example 0x0E gives "Semiconductor capacitive.", while 0x15 or any higher
                // value falls to the default text.
                string result;
                // Table B.6
                switch (NumericValue)
                {
                    case 0x00:
                        result = "Unknown or unspecified.";
                        break;

                    case 0x01:
                        result = "White light optical TIR.";
                        break;

                    case 0x02:
                        result = "White light optical direct view on platen.";
                        break;

                    case 0x03:
                        result = "White light optical touchless.";
                        break;

                    case 0x04:
                        result = "Monochromatic visible optical TIR.";
                        break;

                    case 0x05:
                        result = "Monochromatic visible optical direct view on platen.";
                        break;

                    case 0x06:
                        result = "Monochromatic visible optical touchless.";
                        break;

                    case 0x07:
                        result = "Monochromatic IR optical TIR.";
                        break;

                    case 0x08:
                        result = "Monochromatic IR optical direct view on platen.";
                        break;
                        
                    case 0x09:
                        result = "Monochromatic IR optical touchless.";
                        break;

                    case 0x0A:
                        result = "Multispectral optical TIR.";
                        break;

                    case 0x0B:
                        result = "Multispectral optical direct view on platen.";
                        break;

                    case 0x0C:
                        result = "Multispectral optical touchless.";
                        break;

                    case 0x0D:
                        result = "Electro luminescent.";
                        break;

                    case 0x0E:
                        result = "Semiconductor capacitive.";
                        break;

                    case 0x0F:
                        result = "Semiconductor RF.";
                        break;

                    case 0x10:
                        result = "Semiconductor thermal.";
                        break;

                    case 0x11:
                        result = "Pressure sensitive.";
                        break;

                    case 0x12:
                        result = "Ultrasound.";
                        break;

                    case 0x13:
                        result = "Mechanical.";
                        break;

                    case 0x14:
                        result = "Glass fiber.";
                        break;

                    default:
                        result = "The Value is Unknown.";
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// The base checks run first; when OverrideData is set, nothing more is added here and the
        /// value check is skipped.
        /// </summary>
        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        public override XElement ToXElement()
        {
            return Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "Technology",
                               Xml_Namespace.FingerImageRecord.Uri, MapNumericToString(NumericValue));
        }

        static string MapNumericToString(uint value)
        {
            return "Unknown";
        }

        /// <summary>
        /// Both checks share one assertion label. The unspecified check for 0x00 runs first, and
        /// only an Error result from it falls through to the inclusive range check over 0x01 to
        /// 0x14. So 0x00 is settled without the range check, while a byte such as 0x15 reaches the
        /// range check and lies outside the bounds passed in.
        /// </summary>
        Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("9.1") + ": " +
                               TestType.WithinRange;

            // 0x00 is a valid value
            Result result = AssertTest.Unspecified(eLevel.L1, assertion, Data, 0x00);
            // Any outcome other than Error ends the check here, so the range check never overrides
            // it.
            if (result.Results != eResult.Error)
                return result;

            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0x01, 0x14);
        }
        #endregion
    }
}
