/*
 * Reads, checks, repairs and exports a finger image record made of one general header followed by
 * a list of representations. Parse resets all state and reads the header. It then reads as many
 * representations as the header's count field gives, handing each one the header's certification
 * flag so it knows whether a certification block is present. Test gathers record-level results in
 * Results and lets the header and each representation test themselves. AutoFix repairs the parts
 * before the record length, and ToXDocument writes the header and representations under one XML
 * root.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using eSpecial = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations.eSpecial;
using Field = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011
{
    public class ISO_IEC_19794_4 : DataFormat
    {
        public ISO_IEC_19794_4()
        {
            GeneralHeader = new ISO_IEC_19794_4_Header();
            Representations = new List<Representation>();
            Results = new List<Result>();

            // Parse compares these eight bytes against the data when it starts at a non-zero
            // offset. The constructor sets them and Reset leaves them alone, so they survive
            // repeated parses.
            ValidHeader = new byte[] { (byte)'F', (byte)'I', (byte)'R', 0x00, (byte)'0', (byte)'2', (byte)'0', 0x00 };
        }

        public override string Name => "ISO/IEC 19794-4: 2011";

        // Table 6 - Finger position codes
        public static readonly Dictionary<uint, string> Table6Values = new Dictionary<uint, string>
        {
            { 0, "Unknown." }, { 1, "Right thumb." }, { 2, "Right index finger." },
            { 3, "Right middle finger." }, { 4, "Right ring finger." }, { 5, "Right little finger." },
            { 6, "Left thumb." }, { 7, "Left index finger." }, { 8, "Left middle finger." },
            { 9, "Left ring finger." }, { 10, "Left little finger." }, { 13, "Plain right four fingers." },
            { 14, "Plain left four fingers." }, { 15, "Plain thumbs (2)." }
        };

        // Table 7 - Joint finger position codes
        public static readonly Dictionary<uint, string> Table7Values = new Dictionary<uint, string>
        {
            { 40, "Right index and middle." }, { 41, "Right middle and ring." }, { 42, "Right ring and little." },
            { 43, "Left index and middle." }, { 44, "Left middle and ring." }, { 45, "Left ring and little." },
            { 46, "Right index and Left index." }, { 47, "Right index and middle and ring." },
            { 48, "Right middle and ring and little." }, { 49, "Left index and middle and ring." },
            { 50, "Left middle and ring and little." }
        };

        // Annex Z - Table Z.1 - Palm position codes
        public static readonly Dictionary<uint, string> Table8Values = new Dictionary<uint, string>
        {
            { 20, "Unknown palm." }, { 21, "Right full palm."}, { 22, "Right writer's palm."},
            { 23, "Left full palm."}, { 24, "Left writer's palm."}, { 25, "Right lower palm."},
            { 26, "Right upper palm."}, { 27, "Left lower palm."}, { 28, "Left upper palm."},
            { 29, "Right other."}, { 30, "Left other."}, { 31, "Right interdigital."}, {32, "Right thenar."},
            { 33, "Right hypothenar."}, { 34, "Left interdigital."}, { 35, "Left thenar."}, {36,"Left hypothenar."}
        };

        public static string GetFormattedAssertion(string assertionNumber)
        {
            // Every assertion label in this class is built here; for example "4.2" yields "ISO/IEC
            // 19794-4:2011 AMD 1:2013 (Table A.2 Test Number 4.2)".
            return "ISO/IEC 19794-4:2011 AMD 1:2013 (Table A.2 Test Number " + assertionNumber + ")";
        }

        public override void AutoFix()
        {
            GeneralHeader.AutoFix();
            foreach (Representation r in Representations)
            {
                r.AutoFix();
            }
            // The record length is set last, from the fixed representations.
            FixRecordLength();
        }

        public override void GetTemplate()
        {
            // Clearing first means repeated calls leave exactly one template representation rather
            // than adding another each time.
            Representations.Clear();
            GeneralHeader.GetTemplate();
            Representations.Add(new ISO_IEC_19794_4_Representation());
            foreach (Representation r in Representations)
            {
                r.GetTemplate();
            }
        }

        /// <summary>
        /// Returns the offset just past the last representation read. StartIdx is recorded before
        /// Reset, so it reflects the offset of this parse.
        /// </summary>
        public override ulong Parse(byte[] data, ulong index = 0)
        {
            StartIdx = index;
            Reset();
            Data = data;
            // When parsing does not start at offset 0, the bytes there must match ValidHeader.
            // Otherwise nothing is read and the index is returned unchanged.
            if (index != 0 && !ByteUtilities.ArraysAreEqual(ByteUtilities.SubSection(Data, index, (ulong)ValidHeader.Length, false), ValidHeader))
            {
                return index;
            }

            // Parse the general header
            index += ParseHeader(Data, index);

            // Parse the representations
            uint numRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;
            // Any non-zero value in the certification flag field is treated as set for every
            // representation parsed below.
            bool certFlag = GeneralHeader.GetFirstFieldByType(typeof(CertificationFlag)).NumericValue != 0;
            for (uint i = 0; i < numRepresentations; i++)
            {
                // Once the index reaches the end of the data, the remaining iterations add
                // nothing. Representations.Count can then be lower than the declared count, a gap
                // that the NumberOfRepresentations check reports during Test.
                if (index < (ulong)Data.Length)
                {
                    // Assignment rather than addition, because ParseRepresentation returns an
                    // absolute offset while ParseHeader returns a length.
                    index = ParseRepresentation(Data, index, certFlag);
                }
            }
            return index;
        }

        public override void Reset()
        {
            // Parse depends on this to discard the header, representations and results left over
            // from an earlier parse.
            GeneralHeader = new ISO_IEC_19794_4_Header();
            Representations = new List<Representation>();
            Results = new List<Result>();
        }

        public override void Test()
        {
            // Clearing first keeps repeated Test calls from piling up old results. The
            // record-level checks run before the parts are tested, and the length and ordering
            // checks run last because they read fields inside each representation.
            ClearResults();
            RecordTest();
            GeneralHeader.Test();
            foreach (Representation r in Representations)
            {
                r.Test();
            }
            Results.Add(RecordLengthExpected());
            RepresentationNumbersInOrder();
        }

        public override XDocument ToXDocument()
        {
            // Produces a root FingerImage element carrying namespace declarations and a version
            // attribute. Header fields go directly under the root, followed by one
            // RepresentationList holding every representation.
            XDocument doc = new XDocument
            {
                Declaration = new XDeclaration("1.0", "utf-8", "no")
            };
            XElement root = Xml_Writer.MakeElement(DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.FingerImageRecord.Prefix, "FingerImage", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.FingerImageRecord.Uri);
            root.Add(Xml_Writer.MakeNamespaceAttribute(DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Common.Prefix, DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Common.Uri));
            root.Add(Xml_Writer.MakeNamespaceAttribute(DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.FingerImageRecord.Prefix, DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.FingerImageRecord.Uri));
            root.Add(Xml_Writer.MakeNamespaceAttribute(DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.XmlSchemaInstance.Prefix, DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.XmlSchemaInstance.Uri));
            root.Add(Xml_Writer.MakeNamespaceAttribute(DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.SchemaLocationPrefix, DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.FingerImageRecord.Uri));
            root.Add(new XAttribute(XDoc_Util.FormatNamespaceAndName(DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.FingerImageRecord.Uri, DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.VersionName), DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.FingerImageRecord.Version));
            doc.Add(root);
            // The header writes its elements straight into root, so they come before
            // RepresentationList, which is attached only after it is filled.
            GeneralHeader.AddXmlElements(doc, root);
            XElement repList = Xml_Writer.MakeElement(DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.FingerImageRecord.Prefix, "RepresentationList", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.FingerImageRecord.Uri);
            foreach (Representation r in Representations)
            {
                r.AddXmlElements(doc, repList);
            }
            root.Add(repList);
            return doc;
        }

        private Result MinSize()
        {
            // The 57-byte minimum equals the 16-byte fixed header plus one 41-byte representation
            // header, the same sizes RecordLengthExpected uses.
            return AssertTest.GreaterThanEqual(eLevel.Parse, "Minimum Record Length", Length, 57u, false);
        }

        private Result NumberOfRepresentations()
        {
            string assertion = GetFormattedAssertion("4.2") + ": Number of Representations Specified vs. Number of Representations Counted";
            // A missing count field gives an error result instead of a comparison.
            if (GeneralHeader.NumberOfRepresentations == null)
            {
                return new Result(eLevel.L2, assertion, eResult.Error, "Number of Representations field not found");
            }

            uint numRep = GeneralHeader.NumberOfRepresentations.NumericValue;
            // Compares the declared count with the number actually parsed; for example, a declared
            // 3 with only 2 parsed fails.
            return AssertTest.Equal(eLevel.L2, assertion, numRep, Representations.Count);
        }

        private ulong ParseHeader(byte[] data, ulong index)
        {
            ISO_IEC_19794_4_Header header = new ISO_IEC_19794_4_Header();
            header.Parse(data, index);
            GeneralHeader = header;
            // Returns the header's length, not an offset; Parse adds it to the current index.
            return GeneralHeader.Length;
        }

        private ulong ParseRepresentation(byte[] data, ulong index, bool certFlag)
        {
            // The flag has to be set before Parse so the representation knows whether to read a
            // certification block.
            ISO_IEC_19794_4_Representation rep = new ISO_IEC_19794_4_Representation
            {
                HasCertBlock = certFlag
            };
            rep.Parse(data, index);
            Representations.Add(rep);
            // Returns an absolute offset: the start index plus the bytes this representation
            // consumed.
            return index + rep.Length;
        }

        /// <summary>
        /// Rebuilds the expected record length from the parts and compares it with the header's
        /// length field. Example with certification off: one representation with 2 quality blocks,
        /// a 1000-byte image and no extended data gives 16 + 41 + 10 + 1000 = 1067.
        /// </summary>
        private Result RecordLengthExpected()
        {
            string methodName = GetFormattedAssertion("3.3") + ": Record Length Expected";
            IField recLen = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);
            IField certFlg = GeneralHeader.GetFirstFieldByType(typeof(CertificationFlag));

            // Add fixed header size
            ulong runningTotal = 16;
            foreach (Representation rep in Representations)
            {
                // Add fixed representation header size
                runningTotal += 41;

                // Add certification block length, based on the certification block flag in the general header
                if (certFlg.NumericValue == 1)
                {
                    // Example: with the flag at 1 and a certification block count of 2, this adds
                    // 1 + 3 * 2 = 7 bytes.
                    runningTotal++; // CertifyingAuthorityID
                    IField certCnt = rep.GetFirstFieldByType(typeof(CertificationBlockCount));
                    runningTotal += 3 * certCnt.NumericValue; // CBERA (Certifier id, CID, and Process Algorithm Vendor Id) 
                }

                // Add quality block length
                IField quaCnt = rep.GetFirstFieldByType(typeof(QualityBlockCount));
                runningTotal += 5 * quaCnt.NumericValue;

                // Add the image data length
                IField image = rep.GetFirstFieldBySpecial(eSpecial.Image);
                // Counts the image data, then the length of each extended data area.
                runningTotal += image.Length;
                // Adds the length of each extended data area in turn; with none, the total stays
                // as it is.
                runningTotal = (ulong)rep.ExtendedDataAreas.Aggregate((ulong)runningTotal, (current, extDat) => current + extDat.Length);
            }

            Result result;
            // With no length field there is nothing to compare, so the computed total is reported
            // as an error.
            if (recLen == null)
            {
                result = new Result(eLevel.L2, methodName, eResult.Error, "Record Length not found.");
            }
            else if (recLen.NumericValue != runningTotal)
            {
                result = new Result(eLevel.L2, methodName, eResult.Error, "Record Length " + Hex.NiceHexString(recLen.NumericValue, 4) + " != Expected Length " + Hex.NiceHexString(runningTotal, 4));
            }
            else
            {
                result = new Result(eLevel.L2, methodName, eResult.Ok, "Record length matches expected value (" + Hex.NiceHexString(runningTotal, 4) + ")");
            }
            // When the length field exists, the result is attached to it as well as being returned
            // for the record's Results.
            recLen?.Results.Add(result);
            return result;
        }

        private void RecordTest()
        {
            // These three record-level results are added in a fixed order: minimum size, record
            // length (assertion 3.2), then representation count.
            Results.Add(MinSize());
            Results.Add(RecordLength(GetFormattedAssertion("3.2")));
            Results.Add(NumberOfRepresentations());
        }

        /// <summary>
        /// Each finger or palm position keeps its own counter, so representations sharing a
        /// position must be numbered 0, 1, 2 in the order they appear. The outcome is stored on
        /// each representation's number field, not in the record's Results.
        /// </summary>
        private void RepresentationNumbersInOrder()
        {
            string methodName = GetFormattedAssertion("13") + ": Representation Number in Order";

            // One counter for each position code from 0 to 50, which covers the highest code in
            // Tables 6 to 8.
            int[] repNumbers = new int[51];
            for (int i = 0; i < 51; i++)
            {
                repNumbers[i] = 0;
            }
            foreach (Representation rep in Representations)
            {
                uint fingerPosition = rep.GetFirstFieldByType(typeof(FingerPalmPosition)).NumericValue;
                IField currentNum = rep.GetFirstFieldByType(typeof(RepresentationNumber));
                if (fingerPosition >= repNumbers.Count())
                {
                    // A position code of 51 or higher stops the whole check, so that
                    // representation and every later one get no ordering result.
                    return;
                }
                // Example: two representations at position 2 numbered 0 then 1 both pass. If the
                // second were numbered 0 instead, it would fail with "Expected: 1".
                if (currentNum.NumericValue != repNumbers[fingerPosition])
                {
                    currentNum.Results.Add(new Result(eLevel.L2, methodName, eResult.Error, $"Representation Number Expected: {repNumbers[fingerPosition]}"));
                }
                else
                {
                    currentNum.Results.Add(new Result(eLevel.L2, methodName, eResult.Ok, $"Representation number is in correct order ({currentNum.NumericValue})"));
                }
                // The counter advances on both outcomes, so the next representation at this
                // position is expected to carry one more.
                repNumbers[fingerPosition]++;
            }
        }
    }
}
