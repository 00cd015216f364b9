using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005
{
    /// <summary>
    /// Record model for finger and palm image data (ISO/IEC 19794-4:2005): one general header
    /// followed by as many representations as the header counts.
    /// </summary>
    public class ISO_IEC_19794_4 : DataFormat
    {
        public ISO_IEC_19794_4()
        {
            GeneralHeader = new ISO_IEC_19794_4_Header();
            Representations = new List<Representation>();
            Results = new List<Result>();

            // Eight bytes a record must start with; Parse compares against this only when reading
            // from a non-zero offset.
            ValidHeader = new byte[] { (byte)'F', (byte)'I', (byte)'R', 0x00, (byte)'0', (byte)'1', (byte)'0', 0x00 };
        }

        public override string Name => "ISO/IEC 19794-4: 2005";

        /// <summary>
        /// Builds the assertion label the field tests put before their test name, e.g. "14" gives
        /// "ISO/IEC 19794-4:2005 (Field 14)".
        /// </summary>
        public static string GetFormattedAssertion(string assertionNumber)
        {
            return "ISO/IEC 19794-4:2005 (Field " + assertionNumber + ")";
        }

        /// <summary>
        /// Replaces any parsed content with a header template and exactly one representation
        /// template.
        /// </summary>
        public override void GetTemplate()
        {
            Representations.Clear();
            GeneralHeader.GetTemplate();
            Representations.Add(new ISO_IEC_19794_4_Representation());
            foreach (Representation r in Representations)
            {
                r.GetTemplate();
            }
        }

        /// <summary>
        /// Returns the index just past what was consumed; if the signature check fails, the same
        /// index is returned and nothing is read.
        /// </summary>
        public override ulong Parse(byte[] data, ulong index = 0)
        {
            StartIdx = index;
            Reset();
            Data = data;
            if (index != 0 && !ByteUtilities.ArraysAreEqual(ByteUtilities.SubSection(Data, index, (ulong)ValidHeader.Length, false), ValidHeader))
            {
                return index;
            }

            ISO_IEC_19794_4_Header header = new ISO_IEC_19794_4_Header();
            header.Parse(Data, index);
            GeneralHeader = header;
            index += GeneralHeader.Length;

            uint numRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;
            for (uint i = 0; i < numRepresentations; i++)
            {
                // Stops reading once the data runs out, so a count larger than the data yields
                // fewer representations; NumberOfRepresentations then reports the mismatch.
                if (index < (ulong)Data.Length)
                {
                    ISO_IEC_19794_4_Representation rep = new ISO_IEC_19794_4_Representation();
                    rep.Parse(Data, index);
                    Representations.Add(rep);
                    index += rep.Length;
                }
            }
            return index;
        }

        public override void Reset()
        {
            GeneralHeader = new ISO_IEC_19794_4_Header();
            Representations = new List<Representation>();
            Results = new List<Result>();
        }

        public override void Test()
        {
            ClearResults();
            // 32 bytes of general header and one 14-byte representation header.
            Results.Add(AssertTest.GreaterThanEqual(eLevel.Parse, "Minimum Record Length", Length, 46u, false));
            Results.Add(RecordLength());
            Results.Add(NumberOfRepresentations());
            GeneralHeader.Test();
            foreach (Representation r in Representations)
            {
                r.Test();
            }
        }

        public override XDocument ToXDocument()
        {
            return new XDocument();
        }

        private Result NumberOfRepresentations()
        {
            string assertion = "Number of Representations Specified vs. Number of Representations Counted";
            if (GeneralHeader.NumberOfRepresentations == null)
            {
                return new Result(eLevel.L2, assertion, eResult.Error, "Number of Representations field not found");
            }

            return AssertTest.Equal(eLevel.L2, assertion, GeneralHeader.NumberOfRepresentations.NumericValue, Representations.Count);
        }
    }
}
