using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011
{
    /// <summary>
    /// The XmlInclude attributes let XML serialization handle the header and representation
    /// subtypes held through base-typed members.
    /// </summary>
    [XmlInclude(typeof(ISO_IEC_19794_5_Header))]
    [XmlInclude(typeof(ISO_IEC_19794_5_Representation))]
    public class ISO_IEC_19794_5 : DataFormat
    {

        #region Constructors

        public ISO_IEC_19794_5()
        {
            GeneralHeader = new ISO_IEC_19794_5_Header();
            Representations = new List<Representation>();
            Results = new List<Result>();
            ValidHeader = new byte[] { 0x46, 0x41, 0x43, 0x00, 0x30, 0x33, 0x30, 0x00 };
        }

        #endregion

        #region Properties

        public override string Name
        {
            get { return "ISO/IEC 19794-5: 2011"; }
        }

        #endregion

        #region Methods
        #region Public


        /// <summary>
        /// Builds the label used by every field test, for example 57 gives "ISO/IEC 19794-5:2011
        /// FDAM 1 (Table A.2 T-57)".
        /// </summary>
        public static string GetFormattedAssertion(int assertionNumber)
        {
            return string.Format("ISO/IEC 19794-5:2011 FDAM 1 (Table A.2 T-{0})", assertionNumber);
        }

        public static string GetFormattedAssertion(eAssertion assertion)
        {
            return GetFormattedAssertion((int)assertion);
        }

        /// <summary>
        /// Assertions of ISO/IEC 19794-5:2011 AMD 1 (ISO/IEC 39773 Table A.2) checked at representation level;
        /// the value is the assertion number.
        /// </summary>
        public enum eAssertion
        {
            AMD1_39773_A_12 = 12,
            AMD1_39773_A_25 = 25,
            AMD1_39773_A_33 = 33,
            AMD1_39773_A_39 = 39,
            AMD1_39773_A_59 = 59,
            AMD1_39773_A_64 = 64
        }

        public override System.Xml.Linq.XDocument ToXDocument()
        {
            return new System.Xml.Linq.XDocument();
        }

        public override void Reset()
        {
            GeneralHeader = new ISO_IEC_19794_5_Header();
            Representations.Clear();
            Results.Clear();
        }

        public override void GetTemplate()
        {
            // Remove Any Representations
            Representations.Clear();

            // Get the General Header
            GeneralHeader.GetTemplate();

            // Add 2 Empty Representations
            Representations.Add(new ISO_IEC_19794_5_Representation());
            // The template always has exactly two representations, each filled by its own
            // GetTemplate.
            Representations.Add(new ISO_IEC_19794_5_Representation());

            // Get All...
            foreach (var representation in Representations)
            {
                representation.GetTemplate();
            }
        }

        /// <summary>
        /// Replaces all state with the parsed record and returns the index just past the last
        /// representation read.
        /// </summary>
        public override ulong Parse(byte[] data, ulong index = 0)
        {
            // Create a new file structure...
            Reset();

            // Assign the data
            Data = data;

            // Offset based on Length of General Header
            index += ParseHeader(Data, index);

            // Get Representations (Must Read Number of Representations in order to know how many to get)
            var numreps = this.GeneralHeader.NumberOfRepresentations.NumericValue;
            // The loop runs as many times as the header count says, but stops reading once the
            // index reaches the end of the data. A short buffer therefore yields fewer
            // representations, which the count test later reports.
            for (uint i = 0; i < numreps; i++ )
            {
                // While there are more Representations to get...
                if (index < (ulong)this.Data.Length)
                {
                    // ParseRepresentation returns an absolute index, so this is assigned rather
                    // than added.
                    index = ParseRepresentation(this.Data, index);
                }
            }

            return index;
        }

        public override void AutoFix()
        {
            // Run AutoFix on the Header
            GeneralHeader.AutoFix();

            foreach (var representation in Representations)
            {
                representation.AutoFix();
            }

            // Length and count are fixed after the header and representations, so they reflect the
            // fixed-up contents.
            FixRecordLength();
            FixNumberOfReps();
        }

        private void FixRecordLength()
        {
            // Get the Record Length Field from the Header
            var recordlenfield = GeneralHeader.GetFirstFieldByType(typeof (Fields.Header.LengthofRecord));

            var data = ByteUtilities.UintToByteArray(Length, 4);
            // The record length is kept as four bytes; if the conversion gives any other size, the
            // old value stays.
            if (data.Length != 4) return;

            recordlenfield.Data = data;
        }

        private void FixNumberOfReps()
        {
            // Get the Number of Representations Field from the Header
            var numrepsfield = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.NumberofRepresentations));

            var data = ByteUtilities.UintToByteArray((ulong)Representations.Count, 2);
            // The representation count is kept as two bytes; if the conversion gives any other
            // size, the field is left as it was.
            if (data.Length != 2) return;

            numrepsfield.Data = data;
        }

        public override void ClearResults()
        {
            Results.Clear();
            GeneralHeader.Results.Clear();

            foreach (var genericField in GeneralHeader.Fields)
            {
                genericField.Results.Clear();
            }

            foreach (var representation in Representations)
            {
                representation.Results.Clear();

                foreach (var repField in representation.Fields)
                {
                    repField.Results.Clear();
                }
            }
        }

        /// <summary>
        /// Old results are cleared first so that repeated runs do not pile up duplicate entries.
        /// </summary>
        public override void Test()
        {
            // Clear Any Previous Results
            ClearResults();

            // Get File Record Tests
            RecordTest();

            // Test the General Header
            GeneralHeader.Test();

            // Test Each Representation
            foreach (var representation in Representations)
            {
                representation.Test();
            }

            // Runs after the representation tests, so its results are added to each
            // cross-reference field after that field's own results.
            CrossReference_Lte_NumberOfRepresentations();
        }
        #endregion
        #region Private

        /// <summary>
        /// Reads General Header
        /// </summary>
        /// <param name="data">Byte Array to Read</param>
        /// <param name="index">Index in Array to Start Reading</param>
        /// <returns>Offset to For Next Read</returns>
        private ulong ParseHeader(byte[] data, ulong index)
        {
            var header = new ISO_IEC_19794_5_Header();
            header.Parse(data, index);
            GeneralHeader = header;

            // Returns the header length, an offset, which the caller adds to its start index.
            return GeneralHeader.Length;
        }

        /// <summary>
        /// Reads 1 Representation
        /// </summary>
        /// <param name="data">Byte Array to Read</param>
        /// <param name="index">Index in Array to Start Reading</param>
        /// <returns>Offset to For Next Read</returns>
        private ulong ParseRepresentation(byte[] data, ulong index)
        {
            var representation = new ISO_IEC_19794_5_Representation();
            representation.Parse(data, index);
            Representations.Add(representation);
            return index + representation.Length;
        }

        /// <summary>
        /// Execute Full Record Tests
        /// </summary>
        private void RecordTest()
        {
            // Record Minimum Size
            Results.Add(MinSize());

            // Record Length Must Be Specified
            Results.Add(RecordLength(GetFormattedAssertion(6)));

            // Number of Representations Specified Equals the Number Found
            Results.Add(NumberOfRepresentations());
        }

        /// <summary>
        /// Tests if Minimum Size of Structure is Met
        /// </summary>
        /// <returns>Result</returns>
        private Result MinSize()
        {
            var assertion = string.Format("{0}: Minimum Record Length", GetFormattedAssertion(5));

            return AssertTest.GreaterThanEqual(eLevel.Parse, assertion, Length, 68u);
        }

        private Result NumberOfRepresentations()
        {
            var assertion = string.Format("{0}: Number of Representations Specified vs. Number of " +
                                          "Representations Counted", GetFormattedAssertion(8));

            var reps = GeneralHeader.NumberOfRepresentations.NumericValue;

            // Compares the declared count with the number actually parsed, which can be lower when
            // the data ended early.
            return AssertTest.Equal(eLevel.L2, assertion, reps, Representations.Count, false);
        }

        /// <summary>
        /// Performs Cross-Reference on Representation Index Values Must Be Less Than or Equal To 
        /// Number of Representations.
        /// </summary>
        private void CrossReference_Lte_NumberOfRepresentations()
        {
            var assertion = string.Format("{0}: Cross Reference LTE Number of " +
                                          "Representations", GetFormattedAssertion(61));

            // Get Number of Representations From Header
            var numReps = GeneralHeader.GetFirstFieldBySpecial(eSpecial.NumberOfRepresentations);

            foreach (var rep in Representations)
            {
                // Get the Index from the Representation
                var idx = rep.GetFirstFieldByType(typeof (Fields.Representation.CrossReference));

                // The result goes on the cross-reference field itself, not on the record's result
                // list.
                idx.Results.Add(AssertTest.LessThanEqual(eLevel.L2, assertion, idx.NumericValue,
                    numReps.NumericValue));
            }
        }

        #endregion
        #endregion
    }
}
