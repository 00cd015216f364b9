/*
 * Models a whole ANSI/INCITS 385 face record as a DataFormat: one general header followed by face
 * image representations, all read from one byte array. Parse resets all state, reads the header,
 * then reads as many representations as the header's count asks for, but only while bytes remain.
 * Test clears earlier results, runs the record-level checks, then calls Test on the header and on
 * each representation, which attach results to their own fields. The static helpers build the
 * requirement labels that the record, representation and field checks share.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385
{
    /// <summary>
    /// These XmlInclude attributes let XmlSerializer handle the header and representation types
    /// when they are reached through members typed as their base classes.
    /// </summary>
    [XmlInclude(typeof(ANSI_INCITS_385_Header))]
    [XmlInclude(typeof(ANSI_INCITS_385_Representation))]
    public class ANSI_INCITS_385 : Binary.Classes.DataFormat
    {
        #region Constructors and Finalizer

        /// <summary>
        /// Sets the fixed identity bytes and the BiometricDataTypeMin/Max bounds. It also starts
        /// with an empty header and empty lists, so Parse, GetTemplate and Test can run on a new
        /// instance without null members.
        /// </summary>
        public ANSI_INCITS_385() 
        {     
            BiometricFormatOwner = new byte[] { 0x00, 0x1B };
            BiometricFormatType = new byte[] { 0x05, 0x01 };
            BiometricType = new byte[] { 0x00, 0x00, 0x02 };
            BiometricDataTypeMin = 0x20;
            BiometricDataTypeMax = 0x3F;
            GeneralHeader = new ANSI_INCITS_385_Header();
            Representations = new List<Binary.Classes.Representation>();
            Results = new List<Library.Classes.Result>();        
        }

        #endregion

        #region Properties

        public override Binary.Enumerations.eBIRType BIRType { get { return Binary.Enumerations.eBIRType.BASE; } }

        public override string Name{ get { return "PIV Profile of ANSI/INCITS 385: 2004"; } }

        #endregion

        #region Class Methods
        /// <summary>
        /// Label helpers for assertions. For example, GetBaseFormatAssertion("5.1") returns
        /// "ANSI/INCITS 385: 2004 Requirement (Section 5.1)", and MinSize and RecordLengthExpected
        /// add a check name after " : ".
        /// </summary>
        public static string GetPIVFormattedAssertion(int rowNumber)
        {
            return string.Format("PIV Profile Requirement (Table 12 Row {0})", rowNumber);
        }

        public static string GetBaseFormatTable2Assertion(int rowNumber)
        {
            return string.Format("ANSI/INCITS 385: 2004 Requirement (Table 2 Row {0})", rowNumber);
        }

        public static string GetBaseFormatAssertion(string sectionNumber)
        {
            return string.Format("ANSI/INCITS 385: 2004 Requirement (Section {0})", sectionNumber);
        }

        #endregion

        #region Instance Methods

        public override XDocument ToXDocument() { return new XDocument();}

        /// <summary>
        /// Builds a default record holding exactly one representation. The list is cleared first so
        /// repeated calls don't pile up representations, and the loop then fills in that single new
        /// representation's template.
        /// </summary>
        public override void GetTemplate()
        {
            Representations.Clear();

            GeneralHeader.GetTemplate();

            Representations.Add(new ANSI_INCITS_385_Representation());

            foreach (Binary.Classes.Representation aRepresentation in Representations)
            {
                aRepresentation.GetTemplate();
            }
        }

        /// <summary>
        /// 46 equals what RecordLengthExpected computes for one representation with no feature
        /// points and an empty image: 14 + 20 + 12.
        /// </summary>
        private Result MinSize()
        {
            string assertion = string.Format("{0} : Minimum Record Length", GetBaseFormatAssertion("5.1"));
            return AssertTest.GreaterThanEqual(eLevel.ERROR, assertion, Length, 46u);
        }

        /// <summary>
        /// After a truncated Parse, Representations.Count can be lower than the header's count, and
        /// this check reports that gap.
        /// </summary>
        private Result NumberOfRepresentations()
        {
            string assertion = string.Format("{0} : Number Representations vs. Counted Representations", GetBaseFormatAssertion("5.4.4"));
            uint specifiedRepresentation = GeneralHeader.NumberOfRepresentations.NumericValue;            
            return AssertTest.Equal(eLevel.ERROR, assertion, specifiedRepresentation, Representations.Count);
        }

        /// <summary>
        /// Reset runs first so parsing a second record into the same instance doesn't append to the
        /// previous representations or results. The return value is the index just past the last
        /// representation read.
        /// </summary>
        public override ulong Parse(byte[] data, ulong index = 0)
        {
            Reset();

            Data = data;

            // ParseHeader returns the header's length rather than a new index, which is why this
            // uses += while ParseRepresentation's result is assigned with =.
            index += ParseHeader(Data, index);

            uint aRepresentationCount = GeneralHeader.NumberOfRepresentations.NumericValue;
            for (uint i = 0; i < aRepresentationCount; i++)
            {
                // Once the index reaches the end of the data, the remaining iterations do nothing.
                // A header count of 3 on data holding two blocks therefore yields two
                // representations and no exception from this loop.
                if (index < (ulong)Data.Length)
                {
                    index = ParseRepresentation(Data, index);
                }
            }

            return index;
        }

        /// <summary>
        /// A fresh header replaces GeneralHeader so that fields from an earlier parse are not
        /// carried over.
        /// </summary>
        private ulong ParseHeader(byte[] data, ulong index)
        {
            ANSI_INCITS_385_Header header = new ANSI_INCITS_385_Header();
            header.Parse(data, index);
            GeneralHeader = header;

            return GeneralHeader.Length;
        }

        /// <summary>
        /// Returns the absolute index where the next representation starts: the block's start plus
        /// its parsed Length.
        /// </summary>
        private ulong ParseRepresentation(byte[] data, ulong index)
        {
            ANSI_INCITS_385_Representation representation = new ANSI_INCITS_385_Representation();
            representation.Parse(data, index);
            Representations.Add(representation);
            return index + representation.Length;
        }
        
        /// <summary>
        /// Recomputes the record length from parsed content. It starts at 14, then for each
        /// representation adds 20, 8 per feature point, 12, and the length of the DATA field. For
        /// one representation with 2 feature points and a 1000-byte image, that gives 14 + 20 + 16
        /// + 12 + 1000 = 1062, which is then compared with the header's RECORDLENGTH field.
        /// </summary>
        private Result RecordLengthExpected()
        {
            string assertion = string.Format("{0} : Record Length vs. Expected Record Length", GetBaseFormatAssertion("5.1"));
            ulong expectedLength = 14;

            foreach (Binary.Classes.Representation aRepresentation in Representations)
            {
                expectedLength += 20;

                Binary.Interfaces.IField aNumberofFeaturePoints = aRepresentation.GetFirstFieldByType(typeof(Fields.Representation.NumberofFeaturePoints));
                expectedLength += (aNumberofFeaturePoints.NumericValue * 8);

                expectedLength += 12;

                Binary.Interfaces.IField anImageSegment = aRepresentation.GetFirstFieldBySpecial(Binary.Enumerations.eSpecial.DATA);
                expectedLength += anImageSegment.Length;
            }

            Binary.Interfaces.IField specifiedRecordLength = GeneralHeader.GetFirstFieldBySpecial(Binary.Enumerations.eSpecial.RECORDLENGTH);
            Result result;
            if (expectedLength != specifiedRecordLength.LongValue)
            {
                // Both lengths are printed as 8-digit hex, so 1062 shows as 0x00000426.
                result = new Result(eLevel.ERROR, assertion, Library.Enumerations.eResult.FAIL, string.Format("Record Length 0x{0:X8} != Expected Length 0x{1:X8}", specifiedRecordLength.LongValue, expectedLength));
            }
            else
            {
                result = new Result(eLevel.ERROR, assertion, Library.Enumerations.eResult.PASS, string.Empty);
            }
            // The result is attached to the record-length field as well as returned, so it appears
            // both there and in the record's Results through RecordTest.
            specifiedRecordLength.Results.Add(result);
            return result;
        }

        /// <summary>
        /// Record-level checks run in a fixed order: minimum size, the base RecordLength check
        /// labelled with section 5.4.3, the recomputed length, and then the representation count.
        /// </summary>
        private void RecordTest()
        {
            Results.Add(MinSize());

            Results.Add(RecordLength(GetBaseFormatAssertion("5.4.3")));

            Results.Add(RecordLengthExpected());

            Results.Add(NumberOfRepresentations());
        }

        /// <summary>
        /// Replaces the header and empties both lists in place, so any code holding these list
        /// references sees them cleared.
        /// </summary>
        public override void Reset()
        {
            GeneralHeader = new ANSI_INCITS_385_Header();                 
            Representations.Clear();      
            Results.Clear();
        }
        
        /// <summary>
        /// ClearResults comes first so that repeated Test calls don't duplicate record-level
        /// results. Header and representation checks run after the record checks.
        /// </summary>
        public override void Test()
        {
            ClearResults();
                        
            RecordTest();
            GeneralHeader.Test();
            foreach (Binary.Classes.Representation aRepresentation in Representations)
            {
                aRepresentation.Test();
            }            
        }

        #endregion
    }
}
