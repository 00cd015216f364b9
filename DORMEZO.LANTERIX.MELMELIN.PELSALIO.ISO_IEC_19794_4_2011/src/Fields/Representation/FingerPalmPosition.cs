/*
 * A one-byte finger or palm position code. Its test requires membership in a fixed list of codes;
 * for XML it writes a Position element, mapping codes 0 to 10 and 13 to 15 to names and every
 * other code, including the accepted codes 20 to 50, to "Unknown".
 */
using System.Collections;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class FingerPalmPosition : Field
    {
        #region Constructors

        public FingerPalmPosition()
        {
            FieldName = @"Finger/Palm Position";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Quality;
        }

        public FingerPalmPosition(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #endregion

        public override void Test()
        {
            base.Test();
            // A set OverrideData leaves only the base checks.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string id = $"{ISO_IEC_19794_4.GetFormattedAssertion("12")}: {TestType.ValueIsExpected}";

            // Accepted codes are 0 to 10, 13 to 15, 20 to 36 and 40 to 50; 11, 12, 16 to 19, 37 to
            // 39 and anything above 50 fail.
            uint[] expStandard =
            {
                0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 13, 14, 15,
                20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36,
                40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50,
            };

            return AssertTest.MemberOf(eLevel.BiometricConformance, id, Data, expStandard, false);
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            return Xml_Writer.MakeElement(doc, XmlDefinitions.FingerImageRecord.Prefix,
                "Position",
                XmlDefinitions.FingerImageRecord.Uri,
                MapNumericToString(NumericValue));
        }

        private static string MapNumericToString(uint value)
        {
            // The table is rebuilt on every call. Keys are uint literals because Hashtable matches
            // boxed keys by type and value, so a boxed int key would never match the uint being
            // looked up.
            Hashtable valueToString = new Hashtable
            {
                {0u, "Unknown"},
                {1u, "RightThumb"},
                {2u, "RightIndex"},
                {3u, "RightMiddle"},
                {4u, "RightRing"},
                {5u, "RightLittle"},
                {6u, "LeftThumb"},
                {7u, "LeftIndex"},
                {8u, "LeftMiddle"},
                {9u, "LeftRing"},
                {10u, "LeftLittle"},
                {13u, "RightSlap"},
                {14u, "LeftSlap"},
                {15u, "BothThumbs"},
            };

            // A missing key returns null, which casts to a null string and falls back to
            // "Unknown"; example: 25 passes the test yet is written as "Unknown".
            string output = (string) valueToString[value];
            return output ?? "Unknown";

        }
    }
}
