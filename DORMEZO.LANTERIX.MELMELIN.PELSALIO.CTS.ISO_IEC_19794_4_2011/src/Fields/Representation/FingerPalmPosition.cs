using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// One-byte finger or palm position code. Valid values are the keys of tables 6, 7 and 8
    /// combined.
    /// </summary>
    public class FingerPalmPosition : Field
    {
        /// <summary>
        /// Built once for all instances. ToDictionary throws if two of the tables share a key, so
        /// the tables must not overlap.
        /// </summary>
        private static readonly Dictionary<uint, string> DataValueContextMapping = ISO_IEC_19794_4.Table6Values
                .Concat(ISO_IEC_19794_4.Table7Values)
                .Concat(ISO_IEC_19794_4.Table8Values)
                .ToDictionary(
                    k => k.Key, 
                    v => v.Value);

        #region Finger/Palm Position

        // Minutiae Data Field, C.1.2
        #region Finger/Palm Position
        /*
         *  C.1.2: 6.2.1
         * Minutiae Data
         * Octet Offset: 71
         * Name: Finger/Palm Position
         * Contents: This shall be a one-byte integer code defining the finger/palm position. The exact
         * finger shall be included when the code is in the 1..10 finger range. Codes 1-10
         * indicate the one of the ten fingers. Finger position codes are defined in table 27
         * below. The code in this field shall match the code in the corresponding field in the
         * general header.
         * Code Definition
         * 0 Unknown finger.
         * 1  Right thumb.
         * 2  Right-index finger.
         * 3  Right-middle finger.
         * 4  Right-ring finger.
         * 5  Right-little finger.
         * 6  Left-thumb.
         * 7  Left-index finger.
         * 8  Left-middle finger.
         * 9  Left-ring finger.
         * 10  Left-little finger.
         * 11-19  Plain right four fingers.
         * 20-28  Plain left four fingers.
         * 30-39  Planar rolled-equivalent of fingers in 1..10.
         * 40-249  Reserved.
         * 250  Any.
         * 251-255  Unassigned.
         * 
         * Table 8 -- Allowed impression types
         * Table 6 -- Defined values for the Position field for finger positions
         * Table 7 -- Defined values for the Position field for palm positions.
         *              For left palm, add 8 to the code defined in Table 7
         * 
         **/
        #endregion

        public FingerPalmPosition()
        {
            FieldName = "Finger/Palm Position";
            MinLength = 1;
            MaxLength = 1;

            SpecialType = eSpecial.None;
        }

        public FingerPalmPosition(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // A code missing from all three tables is described as "Undefined.".
                return DataValueContextMapping.GetValueOrDefault(NumericValue) ?? "Undefined.";
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        public override XElement ToXElement()
        {
            // The XML text is the readable description, so an unlisted code is written as
            // "Undefined.".
            return Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "Position",
                                           Xml_Namespace.FingerImageRecord.Uri, DataValueContext);
        }

        Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("12") + ": " +
                               TestType.ValueIsExpected;

            // The same dictionary drives both the description and the check, so adding a table
            // entry makes that code valid and named.
            uint[] validValues = DataValueContextMapping.Keys.ToArray();

            return AssertTest.MemberOf(eLevel.L1, assertion, Data, validValues);
        }
        #endregion
    }
}
