/*
 * Parses and checks a binary iris record. Parse resets the object, reads a six-field general
 * header at the given offset, then reads as many representations as the header's count asks for,
 * each starting where the previous one ended. Test runs record-level checks on lengths and counts,
 * then the header's and each representation's own tests, then cross-checks that compare eye labels
 * and representation numbers across all representations. AutoFix rewrites the header's record
 * length and representation count from the parsed state. Results are attached to the record, to
 * individual representations or to the specific header or representation fields they concern.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_OFF
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    #endregion

    /// <summary>
    /// XmlInclude registers the derived header and representation types with XmlSerializer, so the
    /// concrete subclasses stored in the base-typed GeneralHeader and Representations members can
    /// be serialized and deserialized.
    /// </summary>
    [XmlInclude(typeof(ISO_IEC_19794_6_Representation_PIV_On))]
    [XmlInclude(typeof(ISO_IEC_19794_6_Header_PIV_On))]
    public class ISO_IEC_19794_6_PIV_On : DataFormat
    {
        public override string Name
        {
            get
            {
                return "PIV Profile of ISO/IEC 19794-6: 2011 Off-Card";
            }
        }
        public ISO_IEC_19794_6_PIV_On()
        {
            // These identifying bytes and the data-type bounds are set once per instance and are
            // not changed by Parse or Reset.
            BiometricFormatOwner = new byte[] { 0x01, 0x01 };
            BiometricFormatType = new byte[] { 0x00, 0x09 };
            BiometricType = new byte[] { 0x00, 0x00, 0x00, 0x02 };
            BiometricDataTypeMin = 0x40;
            BiometricDataTypeMax = 0x5f;
        }

        public override void AutoFix()
        {
            // The base fix runs first; the header field holding the record length is then
            // rewritten from Length, and the representation count from the parsed list.
            base.AutoFix();

            FixRecordLength();
            FixNumberOfReps();
        }

        public override void Reset()
        {
            // A fresh, empty header replaces the old one, so a record can be parsed again without
            // fields or results from the previous parse being kept.
            GeneralHeader = new ISO_IEC_19794_6_Header_PIV_On();
            Representations.Clear();
            Results.Clear();
        }

        public override UInt32 Parse(Byte[] data, UInt32 index = 0)
        {
            // Parse calls Reset first, so parsing twice into the same object does not append a
            // second set of representations.
            Reset();
            Data = data;

            // ParseHeader returns the header's length rather than an absolute offset, so it is
            // added to index; a header read at 0 with length 16 leaves index at 16.
            index += ParseHeader(Data, index);
            UInt32 repCount = GeneralHeader.NumberOfRepresentations.NumericValue;

            // The loop runs the header's stated count of times, but once index reaches the end of
            // Data the remaining iterations parse nothing; Representations can then hold fewer
            // entries than the header claims, which the NumberOfRepresentations check reports.
            for (UInt32 repIdx = 0; (repIdx < repCount); repIdx++)
            {
                if (index < Data.Length)
                {
                    // ParseRepresentation returns an absolute offset, so it is assigned rather
                    // than added; a representation of length 100 read at 16 moves index to 116.
                    index = ParseRepresentation(Data, index);
                }
            }

            return(index);
        }

        private void FixRecordLength()
        {
            IField fld = GeneralHeader.GetFirstFieldByNumber(3);
            Byte[] value = ByteUtilities.UintToByteArray(Length, 4);
            // The field is only overwritten when the conversion gives exactly four bytes; any
            // other result leaves the existing value in place.
            if (value.Length != 0x04) return;
            fld.Data = value;
        }

        private void FixNumberOfReps()
        {
            IField fld = GeneralHeader.GetFirstFieldByNumber(4);
            Byte[] value = ByteUtilities.UintToByteArray((UInt32)Representations.Count, 2);
            // The representation count is written only when it converts to exactly two bytes;
            // otherwise the field keeps its old value.
            if (value.Length != 0x02) return;
            fld.Data = value;
        }

        #region Tests

        private Result MinSize()
        {
            // Any record shorter than 69 bytes fails; for example, a Length of 68 produces the
            // message "68 Less than 69".
            if (Length < 69)
            {
                return new Result(
                    eLevel.DATA_FORMAT,
                    "Minimum Record Length",
                    eResult.FAIL,
                    String.Format("{0} Less than {1}", Length, 69));
            }
            else
                return new Result(
                    eLevel.DATA_FORMAT,
                    "Minimum Record Length",
                    eResult.PASS,
                    "");
        }

        /// <summary>
        /// Compares the header's number-of-eyes value (field 6) with the eye label (field 14) of
        /// every representation. Values other than 0, 1 and 2 match no case and add no results at
        /// all.
        /// </summary>
        private void NumberOfEyesRepresented()
        {
            Boolean fail = false;
            IField nfieldNumber = GeneralHeader.GetFirstFieldByNumber(6);
            List<Field> eyes =
                (from r in Representations
                 from fld in r.Fields
                 where fld.FieldNumber == 14
                 select fld).ToList();

            switch (nfieldNumber.NumericValue)
            {
                case 0:
                    // With a value of 0, each label gets its own PASS or FAIL, and one non-zero
                    // label is enough to also fail the header field.
                    foreach (Field eye in eyes)
                    {
                        if (eye.NumericValue == 0)
                        {
                            eye.Results.Add(new Result(
                                eLevel.DATA_FORMAT,
                                "Number of Eyes Represented",
                                eResult.PASS,
                                ""));
                        }
                        else
                        {
                            eye.Results.Add(new Result(
                                eLevel.DATA_FORMAT,
                                "Number of Eyes Represented",
                                eResult.FAIL,
                                string.Format("Eye Label Inconsistent with Number of Eyes Represented")));
                            fail = true;
                        }
                    }
                    if (fail)
                    {
                        nfieldNumber.Results.Add(new Result(
                            eLevel.DATA_FORMAT,
                            "Number of Eyes Represented",
                            eResult.FAIL,
                            "Number of Eyes Represented Value of 0 indicates that all Eye Labels should be 0."));
                    }
                    break;
                case 1:
                    // With no representations there is no label to compare, so the check passes
                    // vacuously.
                    UInt32 first = eyes.Count > 0 ? eyes.First().NumericValue : 0;
                    // With a value of 1, labels are only checked for being equal to the first one;
                    // labels 1, 1, 2 fail because the third differs from 1. No per-label PASS
                    // results are added, but on failure every label gets a FAIL.
                    foreach (Field eye in from eye in eyes
                                          where eye.NumericValue != first
                                          select eye)
                    {
                        fail = true;
                    }

                    if (fail)
                    {
                        nfieldNumber.Results.Add(new Result(
                            eLevel.DATA_FORMAT,
                            "Number of Eyes Represented",
                            eResult.FAIL,
                            "Number of Eyes Represented Value of 1 indicates that Eye Labels are either all 1 or all 2."));

                        foreach (Field eye in eyes)
                        {
                            eye.Results.Add(new Result(
                                eLevel.DATA_FORMAT,
                                "Number of Eyes Represented",
                                eResult.FAIL,
                                "Inconsistent with Number of Eyes Represented Value."));
                        }
                    }
                    break;
                case 2:
                    Int32 right = 0;
                    Int32 left = 0;
                    Int32 unknown = 0;
                    // Labels other than 0, 1 and 2 fall into none of the three tallies.
                    foreach (Field eye in eyes)
                    {
                        switch (eye.NumericValue)
                        {
                            case 0:
                                unknown++;
                                break;
                            case 1:
                                right++;
                                break;
                            case 2:
                                left++;
                                break;
                        }
                    }

                    foreach (Field eye in eyes)
                    {
                        // Only a label of 0 fails here; every other value, including ones outside
                        // 1 and 2, gets a PASS.
                        if (eye.NumericValue == 0)
                        {
                            eye.Results.Add(new Result(
                                eLevel.DATA_FORMAT,
                                "Number of Eyes Represented",
                                eResult.FAIL,
                                string.Format("Eye Label must not be 0.")));
                            fail = true;
                        }
                        else
                        {
                            eye.Results.Add(new Result(
                                eLevel.DATA_FORMAT,
                                "Number of Eyes Represented",
                                eResult.PASS,
                                ""));
                        }
                    }

                    // Missing sides and undefined labels are reported on the record's own Results
                    // rather than on a field. For example, labels 1 and 0 give right 1, left 0 and
                    // unknown 1, which produces two record failures, one label failure and a
                    // failure on the header field.
                    if (right == 0)
                    {
                        Results.Add(new Result(
                            eLevel.DATA_FORMAT,
                            "Number of Eyes Represented",
                            eResult.FAIL,
                            string.Format("No Right Eyes were found.")));
                        fail = true;
                    }
                    if (left == 0)
                    {
                        Results.Add(new Result(
                            eLevel.DATA_FORMAT,
                            "Number of Eyes Represented",
                            eResult.FAIL,
                            string.Format("No Left Eyes were found.")));
                        fail = true;
                    }
                    if (unknown > 0)
                    {
                        Results.Add(new Result(
                            eLevel.DATA_FORMAT,
                            "Number of Eyes Represented",
                            eResult.FAIL,
                            string.Format("{0} Undefined Eyes were counted.", unknown)));
                        fail = true;
                    }

                    if (fail)
                    {
                        nfieldNumber.Results.Add(new Result(
                            eLevel.DATA_FORMAT,
                            "Number of Eyes Represented",
                            eResult.FAIL,
                            "Number of Eyes Represented Value of 2 indicates that at least 1 Eye Label of 1, and 2 are present, and 0 Eye Label values of 0."));
                    }
                    break;
            }
        }

        private Result NumberOfRepresentations()
        {
            IField fld = GeneralHeader.NumberOfRepresentations;

            // The header count is compared with the number of representations actually parsed. The
            // result is added to the field and also returned, so PreTests stores it a second time
            // on the record.
            if (fld.NumericValue != Representations.Count)
            {
                Result fail = new Result(
                    eLevel.DATA_FORMAT,
                    "Number of Representations",
                    eResult.FAIL,
                    String.Format("Number of Representations {0} != Counted Representations {1}", fld.NumericValue, Representations.Count));
                fld.Results.Add(fail);
                return fail;
            }

            Result pass = new Result(
                eLevel.DATA_FORMAT,
                "Number of Representations",
                eResult.PASS,
                "");
            fld.Results.Add(pass);
            return pass;
        }
 
        private UInt32 ParseHeader(Byte[] data, UInt32 index)
        {
            ISO_IEC_19794_6_Header_PIV_On header = new ISO_IEC_19794_6_Header_PIV_On();
            header.Parse(data, index);

            GeneralHeader = header;
            // Only the header's length is returned; the caller adds it to the starting offset.
            return GeneralHeader.Length;
        }

        private UInt32 ParseRepresentation(Byte[] data, UInt32 index)
        {
            ISO_IEC_19794_6_Representation_PIV_On recordType = new ISO_IEC_19794_6_Representation_PIV_On();
            recordType.Parse(data, index);

            Representations.Add(recordType);
            // Returns the offset just past this representation, so the next one is read directly
            // after it.
            return index + recordType.Length;
        }

        /// <summary>
        /// These checks run after the header and representations have run their own tests, because
        /// they compare values across all representations.
        /// </summary>
        private void PostTests()
        {
            NumberOfEyesRepresented();
            RepresentationInbound();
            RepresentationNumberInOrder();
        }

        private void PreTests()
        {
            // These four record-level results are added in order, and Test inspects the overall
            // result right after they are added.
            Results.Add(MinSize());
            Results.Add(RecordLength());
            Results.Add(RecordLengthExpected());
            Results.Add(NumberOfRepresentations());
        }

        private Result RecordLength()
        {
            // The field is located by its special role rather than by number. Both possible
            // results are built first, and only the one that matches the comparison is stored on
            // the field and returned.
            IField fld = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);

            Result fail = new Result(
                eLevel.DATA_FORMAT,
                "Record Length",
                eResult.FAIL,
                String.Format("Record Length {0} != Counted Length {1}", fld.NumericValue, Length));
            Result pass = new Result(
                eLevel.DATA_FORMAT,
                "Record Length",
                eResult.PASS,
                "");

            if (fld.NumericValue != Length)
            {
                fld.Results.Add(fail);
                return fail;
            }
            fld.Results.Add(pass);
            return pass;
        }

        /// <summary>
        /// Computes the length the record should have from its parts and compares it with header
        /// field 3. The result is only returned, not attached to the field.
        /// </summary>
        private Result RecordLengthExpected()
        {
            UInt32 length;
            IField fld = GeneralHeader.GetFirstFieldByNumber(3);

            // For example, one representation whose field 12 has length 1 and whose field 31 has
            // length 1000 gives 16 + 52 + 0 + 1000 = 1068.
            length = 16; // Header
            foreach (Representation r in Representations)
            {
                length += 52; // Representation Header
                IField fld2 = r.GetFirstFieldByNumber(12);
                length += fld2.Length - 1;// SSD because no data item exception only
                IField fld3 = r.GetFirstFieldByNumber(31);
                length += (UInt32)(fld3.Length);
            }
            if (length != fld.NumericValue)
                return new Result(
                        eLevel.DATA_FORMAT,
                        "Record Length Expected",
                        eResult.FAIL,
                        String.Format("Specified Value {0} != Expected Value {1}", fld.NumericValue, length));

            return new Result(
                        eLevel.DATA_FORMAT,
                        "Record Length Expected",
                        eResult.PASS,
                        "");
        }

        private void RepresentationNumberInOrder()
        {
            // Representation numbers are expected to run 1, 2, 3 in list order. Numbers 1 and 3
            // fail on the second entry, and its field 13 is told the value should be 2.
            Int32 number = 1;
            foreach (Representation rep in Representations)
            {
                if (rep.RepresentationNumber != number)
                {
                    rep.Results.Add(new Result(
                        eLevel.DATA_FORMAT,
                        "Representation Number In Order",
                        eResult.FAIL,
                        String.Format("Representation Number {0} != Expected {1}", rep.RepresentationNumber, number)));

                    IField nFld = rep.GetFirstFieldByNumber(13);
                    nFld.Results.Add(new Result(
                        eLevel.DATA_FORMAT,
                        "Representation Number In Order",
                        eResult.FAIL,
                        String.Format("Value should be {0}", number)));
                }
                else
                {
                    rep.Results.Add(new Result(
                        eLevel.DATA_FORMAT,
                        "Representation Number In Order",
                        eResult.PASS,
                        ""));
                }
                // The expected number advances for every representation, matching or not, so a
                // single gap makes every later entry's number fail as well.
                number++;
            }
        }

        private void RepresentationInbound()
        {
            // Every representation-number field (13) is checked against the count of parsed
            // representations; with three representations, a number of 4 fails.
            foreach (Field fld in (from rep in Representations
                                   from fld in rep.Fields
                                   where fld.FieldNumber == 13
                                   select fld))
            {
                UInt32 num = fld.NumericValue;
                fld.Results.Add(AssertTest.LessThanEqual(
                    eLevel.DATA_FORMAT,
                    "Representation Number",
                    num,
                    (UInt32)Representations.Count,
                    true));
            }
        }
        #endregion

        #region Public Methods
        public override void Test()
        {
            // Earlier results are cleared first, so calling Test again does not accumulate
            // duplicate findings.
            ClearResults();

            PreTests();
            // When any pre-test failed, an UNDETERMINED note is added, and the header,
            // representation and cross-representation tests below still run.
            if (OverallResult == eOverallResult.FAIL)
            {
                Results.Add(new Result(
                    eLevel.DATA_FORMAT,
                    "Due to previous errors, unable to continue.",
                    eResult.UNDETERMINED,
                    ""));
            }
            GeneralHeader.Test();

            foreach (Representation r in Representations)
            {
                r.Test();
            }

            PostTests();
        }
        #endregion
    }


    /// <summary>
    /// XmlInclude registers each concrete field type the header may hold, so XmlSerializer can
    /// handle them through the base field type.
    /// </summary>
    [XmlInclude(typeof(ISO_IEC_19794_6_2011.Fields.Header.CertificationFlag))]
    [XmlInclude(typeof(ISO_IEC_19794_6_2011.Fields.Header.RecordLength))]
    [XmlInclude(typeof(ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header.NumberOfRepresentations))]
    [XmlInclude(typeof(ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header.NumberOfEyesRepresented))]
    [XmlInclude(typeof(ISO_IEC_19794_6_2011.Fields.Header.FormatIdentifier))]
    [XmlInclude(typeof(ISO_IEC_19794_6_2011.Fields.Header.VersionNumber))]
    public class ISO_IEC_19794_6_Header_PIV_On : Header
    {

        #region Tests

        private void MoreTest()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The fields are read in the order they are added. Each one starts at index + Length, and
        /// Length is read again before each field is built, so changing the order of these lines
        /// changes which bytes each field reads.
        /// </summary>
        public override void Parse(Byte[] data, UInt32 index)
        {
            Fields.Add(new ISO_IEC_19794_6_2011.Fields.Header.FormatIdentifier(data, index + Length));
            Fields.Add(new ISO_IEC_19794_6_2011.Fields.Header.VersionNumber(data, index + Length));
            Fields.Add(new ISO_IEC_19794_6_2011.Fields.Header.RecordLength(data, index + Length));
            Fields.Add(new ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header.NumberOfRepresentations(data, index + Length));
            Fields.Add(new ISO_IEC_19794_6_2011.Fields.Header.CertificationFlag(data, index + Length));
            Fields.Add(new ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header.NumberOfEyesRepresented(data, index + Length));

        }

        public override void Test()
        {
            // The base header tests run before the checks specific to this header.
            base.Test();
            MoreTest();
        }
        #endregion
    }


}
