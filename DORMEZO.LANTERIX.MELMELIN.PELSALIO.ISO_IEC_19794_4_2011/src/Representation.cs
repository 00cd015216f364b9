/*
 * Models a complete finger image record. Parse reads a general header and then as many
 * representations as the header announces and the data allows. Test runs record-level checks, then
 * each part's own checks, then cross-field consistency checks. ToXmlDocument writes the parsed
 * structure as XML. The header's certification flag is read once and handed to every
 * representation. GeneralHeader, Representations and Results are shared state, so testing and
 * export reflect whatever the last Parse or GetTemplate left there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Extensions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.CertificationBlock;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.CommentArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.QualityBlock;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.QualityBlock.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;
using Int32 = System.Int32;
using Version = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Version;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011
{
    [XmlInclude(typeof(ISO_IEC_19794_4_Header))]
    [XmlInclude(typeof(ISO_IEC_19794_4_Representation))]
    public class ISO_IEC_19794_4 : DataFormat
    {
        public override string Name => "ISO/IEC 19794-4: 2011";

        /// <summary>
        /// Builds the label used by the assertion results. For example, "34" yields "ISO/IEC
        /// 19794-4:2011 AMD 1:2013 (Table A.2 Test Number 34)".
        /// </summary>
        public static string GetFormattedAssertion(string assertionNumber)
        {
            return $"ISO/IEC 19794-4:2011 AMD 1:2013 (Table A.2 Test Number {assertionNumber})";
        }

        /// <summary>
        /// Starts with an empty header and empty lists, so Reset can clear them before any Parse.
        /// </summary>
        public ISO_IEC_19794_4()
        {
            GeneralHeader = new ISO_IEC_19794_4_Header();
            Representations = new List<Representation>();
            Results = new List<Result>();
        }

        public override void AutoFix()
        {
            GeneralHeader.AutoFix();
            foreach (var rep in Representations)
            {
                rep.AutoFix();
            }
        }

        /// <summary>
        /// A Length below 57 fails; 57 or more passes with an empty message.
        /// </summary>
        private Result MinSize()
        {
            return Length < 57 ? new Result(eLevel.Logic, "Minimum Record Length", eResult.FAIL, $"{Length} Less than {57}") : new Result(eLevel.Logic, "Minimum Record Length", eResult.PASS, "");
        }

        /// <summary>
        /// Compares the header's announced count with the number of representations actually
        /// parsed. The result is attached to the header field as well as returned. For example, an
        /// announced 2 with only one representation read fails.
        /// </summary>
        private Result NumberOfRepresentations()
        {
            var assertion = $"{GetFormattedAssertion("4.2")}: Number of Representations";
            var numRep = GeneralHeader.NumberOfRepresentations;
            if (numRep.NumericValue != (ulong)Representations.Count)
            {
                var res = new Result(eLevel.Logic, assertion, eResult.FAIL, $"Number of Representations {numRep.NumericValue} != Counted Representations {Representations.Count}");
                numRep.Results.Add(res);
                return res;
            }
            var res2 = new Result(eLevel.Logic, assertion, eResult.PASS, "");
            numRep.Results.Add(res2);
            return res2;
        }

        /// <summary>
        /// Returns the offset just past the last representation read. A representation is only
        /// started while the offset lies inside the data. So a short buffer yields fewer
        /// representations than announced, and NumberOfRepresentations then reports the mismatch.
        /// </summary>
        public override ulong Parse(byte[] data, ulong index = 0)
        {
            // Clearing first keeps a second Parse on the same object from appending to the first
            // one's representations.
            Reset();

            Data = data;
            index += ParseHeader(Data, index);

            // Number of representations...
            var numReps = GeneralHeader.NumberOfRepresentations.NumericValue;
            // Any non-zero flag counts as set here. The header must contain a CertificationFlag
            // field for this lookup to yield a value.
            var certFlag = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.CertificationFlag)).NumericValue != 0u;
            for (uint i = 0; i < numReps; i++)
            {
                if (index < (ulong)Data.Length)
                {
                    // ParseRepresentation returns an absolute offset, so this line assigns rather
                    // than adds, unlike the header step above.
                    index = ParseRepresentation(Data, index, certFlag);
                }
            }
            return index;
        }

        private ulong ParseHeader(byte[] data, ulong index)
        {
            var head = new ISO_IEC_19794_4_Header();
            head.Parse(data, index);
            GeneralHeader = head;
            return GeneralHeader.Length;
        }

        private ulong ParseRepresentation(byte[] data, ulong index, bool certFlag)
        {
            var rep = new ISO_IEC_19794_4_Representation { HasCertBlock = certFlag };
            rep.Parse(data, index);
            Representations.Add(rep);
            return index + rep.Length;
        }

        /// <summary>
        /// Recomputes the record length from the parsed parts and compares it with the header's
        /// record length field. Per representation it adds 41 bytes. When the flag equals 1, it
        /// adds 1 more plus 3 per certification block. It then adds 5 per quality block, the image
        /// data length and every extended data area. Example: one representation, flag 0, one
        /// quality block, 1000 image bytes and no extended data gives 16 + 41 + 5 + 1000 = 1062.
        /// </summary>
        private Result RecordLengthExpected()
        {
            var assertion = $"{GetFormattedAssertion("3.3")}: Record Length Expected";
            var lengthField = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);
            var certFlag = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.CertificationFlag));
            ulong nominalLength = 16;
            foreach (var rep in Representations)
            {
                nominalLength += 41;

                if (certFlag.NumericValue == 1)
                {
                    nominalLength += 1;
                    var count = rep.GetFirstFieldByType(typeof(Fields.Representation.CertificationBlockCount));
                    nominalLength += 3u * count.NumericValue;
                }
                var qualCount = rep.GetFirstFieldByType(typeof(Fields.Representation.QualityBlockCount));
                nominalLength += 5u * qualCount.NumericValue;
                var image = rep.GetFirstFieldBySpecial(eSpecial.ImageData);
                nominalLength += image.Length;

                nominalLength = rep.ExtendedDataAreas.Aggregate(nominalLength, (current, extDat) => current + extDat.Length);
            }

            Result res;
            if (lengthField.NumericValue != nominalLength)
            {
                res = new Result(eLevel.Logic, assertion, eResult.FAIL, $"Record Length {lengthField.NumericValue.NiceHexString(4)} != Expected Length {nominalLength.NiceHexString(4)}");
            }
            else
            {
                res = new Result(eLevel.Logic, assertion, eResult.PASS, "");
            }

            lengthField.Results.Add(res);
            return res;
        }

        /// <summary>
        /// Runs the three record-wide checks. Returns true when any result now in Results is FAIL
        /// or ERROR.
        /// </summary>
        private bool RecordTest()
        {
            Results.Add(MinSize());
            Results.Add(RecordLength(GetFormattedAssertion("3.2"), 4));
            Results.Add(NumberOfRepresentations());

            return Results.Any(result => result.Results == eResult.FAIL || result.Results == eResult.ERROR);
        }

        /// <summary>
        /// Expects representations that share a finger or palm position to be numbered 0, 1, 2 and
        /// so on, in order of appearance. counts holds the next expected number for positions 0 to
        /// 50, and it is incremented even after a failure. Example: positions 1, 1, 2 numbered 0,
        /// 1, 0 all pass. A third position-1 entry numbered 3 would fail and expect 2.
        /// </summary>
        private void RepresentationNumbersInOrder()
        {
            var assertion = $"{GetFormattedAssertion("13")}: Representation Number in Order";
            int[] counts = new int[51];
            for (int i = 0; i < counts.Length; i++)
            {
                counts[i] = 0;
            }
            foreach (var rep in Representations)
            {
                var pos = rep.GetFirstFieldByType(typeof(FingerPalmPosition)).NumericValue;
                var repNum = rep.GetFirstFieldByType(typeof(RepresentationNumber));
                // A position above 50 ends the whole check, so later representations get no
                // ordering result.
                if (pos >= counts.Count()) return;
                if (repNum.NumericValue != counts[pos])
                {
                    repNum.Results.Add(new Result(eLevel.Logic, assertion, eResult.FAIL, $"Representation Number Expected: {counts[pos]}"));
                }
                else
                {
                    repNum.Results.Add(new Result(eLevel.Logic, assertion, eResult.PASS, ""));
                }
                counts[pos]++;
            }
        }

        public override void Reset()
        {
            GeneralHeader = new ISO_IEC_19794_4_Header();
            Representations.Clear();
            Results.Clear();
        }

        /// <summary>
        /// Header and representation tests run before the record length and numbering checks, which
        /// read parsed field values and add results to those fields.
        /// </summary>
        public override void Test()
        {
            ClearResults();

            var errors = RecordTest();

            // A failed record check adds a NOT_TESTED notice, but the checks below still run.
            if (errors)
            {
                Results.Add(new Result(eLevel.Logic, "Due to previous errors, unable to continue.", eResult.NOT_TESTED, ""));
            }

            GeneralHeader.Test();
            foreach (var rep in Representations)
            {
                rep.Test();
            }

            Results.Add(RecordLengthExpected());

            RepresentationNumbersInOrder();
        }

        /// <summary>
        /// Builds a document with a declaration and one root element that carries the namespace
        /// declarations and the version attribute. Header elements go directly under the root, and
        /// representations go under RepresentationList.
        /// </summary>
        public override XmlDocument ToXmlDocument()
        {
            var doc = new XmlDocument();
            var dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(dec);

            var record = Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "FingerImage", FingerImageRecord.Uri);

            record.SetAttribute(Xml_Writer.MakeNamespaceAttribute(Common.Prefix), Common.Uri);
            record.SetAttribute(Xml_Writer.MakeNamespaceAttribute(FingerImageRecord.Prefix), FingerImageRecord.Uri);
            record.SetAttribute(Xml_Writer.MakeNamespaceAttribute(XmlSchemaInstance.Prefix), XmlSchemaInstance.Uri);
            record.SetAttribute(Xml_Writer.MakeNamespaceAttribute(FingerImageRecord.SchemaLocationPrefix), FingerImageRecord.SchemaLocationUri);
            record.SetAttribute(FingerImageRecord.VersionName, FingerImageRecord.Uri, FingerImageRecord.VersionValue);

            doc.AppendChild(record);

            GeneralHeader.AddXmlElements(doc, record);

            var repList = Xml_Writer.MakeElement(doc, FingerImageRecord.Prefix, "RepresentationList", FingerImageRecord.Uri);

            foreach (var rep in Representations)
            {
                rep.AddXmlElements(doc, repList);
            }
            // The list is appended only after all representations are written into it, so it
            // follows the header elements.
            record.AppendChild(repList);

            return doc;
        }

        /// <summary>
        /// Replaces any parsed representations with a single template representation. The header is
        /// templated in place.
        /// </summary>
        public override void GetTemplate()
        {
            Representations.Clear();

            GeneralHeader.GetTemplate();
            Representations.Add(new ISO_IEC_19794_4_Representation());

            foreach (var rep in Representations)
            {
                rep.GetTemplate();
            }
        }
    }
}
