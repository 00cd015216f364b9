namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2005
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Binary.Classes;
    using Binary.Enumerations;
    using Binary.Interfaces;
    using Library.Classes;
    using Library.Enumerations;

    /// <summary>
    /// Class ISO_IEC_19794_5.
    /// </summary>
    [XmlInclude(typeof(ISO_IEC_19794_5_Representation))]
    [XmlInclude(typeof(ISO_IEC_19794_5_Header))]
    public class ISO_IEC_19794_5 : Binary.Classes.DataFormat
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public override string Name
        {
            get { return "ISO/IEC 19794-5: 2005"; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ISO_IEC_19794_5"/> class.
        /// </summary>
        public ISO_IEC_19794_5()
        {
            // Starts with an empty header so that members reading GeneralHeader before Parse do
            // not hit null.
            GeneralHeader = new ISO_IEC_19794_5_Header();

            Representations = new List<Representation>();
            Results = new List<Result>();
            ValidHeader = new byte[] { 0x46, 0x41, 0x43, 0x00, 0x30, 0x31, 0x30, 0x00 };
        }

        /// <summary>
        /// Builds the label the field tests put before their test name, e.g. "5" gives
        /// "ISO/IEC 29109-5 Assertion 5".
        /// </summary>
        public static string GetFormattedAssertion(string assertionNumber)
        {
            return "ISO/IEC 29109-5 Assertion " + assertionNumber;
        }

        /// <summary>
        /// Builds a template: the header template and exactly one representation template.
        /// </summary>
        public override void GetTemplate()
        {
            Representations.Clear();
            GeneralHeader.GetTemplate();
            Representations.Add(new ISO_IEC_19794_5_Representation());
            foreach (var representation in Representations)
            {
                representation.GetTemplate();
            }
        }

        public override XDocument ToXDocument()
        {
            return new XDocument();
        }

        /// <summary>
        /// Gets a list of all fields.
        /// </summary>
        /// <value>The fields.</value>
        public override List<Field> GetAllFields
        {
            get
            {
                // Flattens fields in this order: header, representation fields 0-12, that
                // representation's feature point blocks, then fields 13-21. Each representation
                // must therefore hold at least 22 fields.
                var fields = new List<Field>();

                fields.AddRange(GeneralHeader.Fields);

                foreach (ISO_IEC_19794_5_Representation representation in Representations)
                {
                    for (var i = 0; i < 13; i++)
                    {
                        Field field = representation.Fields[i];
                        fields.Add(field);
                    }
                    foreach (Fields.Representation.FeaturePoint.FeaturePointBlock featurePoint in representation.FeaturePoints)
                    {
                        fields.AddRange(featurePoint.Fields);
                    }
                    for (var i = 13; i < 22; i++)
                    {
                        Field field = representation.Fields[i];
                        fields.Add(field);
                    }
                }
                return fields;
            }
        }

        /// <summary>
        /// Auto fixes the data.
        /// </summary>
        public override void AutoFix()
        {
            // The header is fixed before the representations, and the representations are fixed in
            // list order.
            GeneralHeader.AutoFix();
            foreach (var representation in Representations)
            {
                representation.AutoFix();
            }
            // The record length is set last, from the fixed representations.
            FixRecordLength();
        }

        /// <summary>
        /// Clears all test results.
        /// </summary>
        public override void ClearResults()
        {
            // Clears results at every level, including feature points, so that a new Test run
            // starts with no stale entries.
            Results.Clear();
            GeneralHeader.Results.Clear();
            foreach (var field in GeneralHeader.Fields)
            {
                field.Results.Clear();
            }
            foreach (ISO_IEC_19794_5_Representation representation in Representations)
            {
                representation.Results.Clear();
                foreach (var field in representation.Fields)
                {
                    field.Results.Clear();
                }
                foreach (var featurePoint in representation.FeaturePoints)
                {
                    featurePoint.ClearResults();
                }
            }
        }

        /// <summary>
        /// Asserts the minimum file size.
        /// </summary>
        /// <returns>Result.</returns>
        private Result MinSize()
        {
            // Any record shorter than 57 bytes is an error, and an error here stops the later
            // tests.
            return Length < 57 ? new Result(eLevel.Parse, "Minimum Record Length", eResult.Error, string.Format("{0} Less than {1}", Length, 57u)) : new Result(eLevel.Parse, "Minimum Record Length", eResult.Ok, "");
        }

        /// <summary>
        /// Asserts that the File field matches the number of representation instances found.
        /// </summary>
        /// <returns>Result.</returns>
        private Result NumberOfRepresentations()
        {
            uint declaredRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;

            // The declared count is compared with the representations actually parsed, which can
            // be fewer if the data ran out.
            return declaredRepresentations != Representations.Count ? new Result(eLevel.L2, "Number of Representations", eResult.Error, string.Format("Number of Representations {0} != Counted Representations {1}", declaredRepresentations, Representations.Count)) : new Result(eLevel.L2, "Number of Representations", eResult.Ok, "");
        }

        /// <summary>
        /// Parses the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="index">The index.</param>
        /// <returns>System.UInt32.</returns>
        public override ulong Parse(byte[] data, ulong index = 0)
        {
            StartIdx = index;
            // Reset clears earlier representations first, so parsing twice does not append
            // duplicates.
            Reset();
            Data = data;

            // A record that starts anywhere but offset 0 must begin with the ValidHeader bytes, or
            // nothing is parsed and the index comes back unchanged.
            if (index != 0 && !Library.ByteUtilities.ArraysAreEqual(Library.ByteUtilities.SubSection(Data, index, (ulong)ValidHeader.Length, false), ValidHeader))
            {
                return index;
            }

            // ParseHeader returns the header length, which is added to the current offset to get
            // the first representation's start.
            index += ParseHeader(Data, index);

            uint repCount = GeneralHeader.NumberOfRepresentations.NumericValue;

            for (uint i = 0; i < repCount; i++)
            {
                // Once the offset reaches the end of the data, the remaining declared
                // representations are skipped rather than read out of bounds. The shortfall then
                // shows up in the count test.
                if (index >= (ulong)Data.Length)
                    continue;

                // ParseRepresentation returns the absolute offset of the next representation, so
                // this is an assignment, not an addition.
                index = ParseRepresentation(Data, index);
            }
            return index;
        }

        /// <summary>
        /// Parses the header.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="index">The index.</param>
        /// <returns>System.UInt32.</returns>
        private ulong ParseHeader(byte[] data, ulong index)
        {
            var header = new ISO_IEC_19794_5_Header();
            // The header is parsed into a new instance before it replaces the current one.
            header.Parse(data, index);
            GeneralHeader = header;
            return GeneralHeader.Length;
        }

        /// <summary>
        /// Parses the representation.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="index">The index.</param>
        /// <returns>System.UInt32.</returns>
        private ulong ParseRepresentation(byte[] data, ulong index)
        {
            var representation = new ISO_IEC_19794_5_Representation();
            representation.Parse(data, index);
            Representations.Add(representation);
            // The next representation starts right after this one, at index plus its own length.
            return index + representation.Length;
        }

        /// <summary>
        /// Asserts the declared record length is the same as the actual length.
        /// </summary>
        /// <returns>Result.</returns>
        private Result RecordLength()
        {
            // Compares the header's declared total length with the counted length. The result is
            // also attached to that header field.
            IField length = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);
            Result result = length.NumericValue != Length ? new Result(eLevel.L2, "Record Length", eResult.Error, string.Format("Record Length {0} != Counted Length {1}", length.NumericValue, Length)) : new Result(eLevel.L2, "Record Length", eResult.Ok, "");
            length.Results.Add(result);
            return result;
        }

        /// <summary>
        /// Asserts that the declared record length is the same as the counted expected length.
        /// </summary>
        private void RecordLengthExpected()
        {
            IField length = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);
            Result result;

            // Worked example: one representation with 2 feature points and a conditional field of
            // 1000 bytes gives 14 + 32 + 2*8 + 1000 = 1062.
            ulong expected = 14; //GeneralRecordHeader 12 + NoOfRepresentations 2

            foreach (Representation representation in Representations)
            {
                expected += 32;
                // Field number 6 holds the feature point count. Each feature point adds 8 bytes.
                IField facepoints = representation.GetFirstFieldByType(typeof(Fields.Representation.NumberOfFeaturePoints));
                expected += facepoints.NumericValue * 8;
                // Adds the length of the representation's conditional-length field, found by its
                // special type.
                expected += representation.GetFirstFieldBySpecial(eSpecial.Image).Length;
            }

            if (length.NumericValue != expected)
            {
                result = new Result(eLevel.L2, "Record Length Expected", eResult.Error, string.Format("Record Length {0} != Expected Length {1}", length.NumericValue, expected));
            }
            else
            {
                result = new Result(eLevel.L2, "Record Length Expected", eResult.Ok, "");
            }

            // This result is recorded only on the header length field, not in the file-level
            // results.
            length.Results.Add(result);
        }

        private bool RecordTest()
        {
            Results.Add(MinSize());
            Results.Add(RecordLength());
            Results.Add(NumberOfRepresentations());

            // Any result at Error level or above means the file-level checks failed, and deeper
            // tests are aborted.
            return Results.Where(result => result.Results >= eResult.Error).Any();
        }

        /// <summary>
        /// Resets this instance's records, headers, and results.
        /// </summary>
        public override void Reset()
        {
            GeneralHeader = new ISO_IEC_19794_5_Header();
            Representations.Clear();
            Results.Clear();
        }

        /// <summary>
        /// Runs all tests.
        /// </summary>
        public override void Test()
        {
            // Results from any previous run are cleared first, so a rerun does not accumulate
            // entries.
            ClearResults();

            //File Tests

            bool abort = RecordTest();

            // Header and representation tests are skipped when size, length or count checks
            // failed, since offsets may be unreliable.
            if (abort)
            {
                Results.Add(new Result(eLevel.Parse, "Due to previous errors, unable to continue.", eResult.Error, ""));
                return;
            }

            GeneralHeader.Test();

            foreach (Representation representation in Representations)
            {
                representation.Test();
            }

            // Runs last, after the representation tests have completed.
            RecordLengthExpected();
        }
    }
}
