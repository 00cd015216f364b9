/*
 * Parses and checks an off-card iris record under the PIV profile. The constructor fixes the CBEFF
 * identifiers, the quality override and the eight header bytes that Parse compares against. Parse
 * fills GeneralHeader and then Representations, taking the count from the parsed header. Test
 * writes record-level findings to Results and field-level findings to each field's Results, in a
 * set order: record checks, header, each representation, then cross-representation checks. AutoFix
 * rewrites the header's record length and representation count from the parsed content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using HeaderFields = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Header;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF
{
    public class ISO_IEC_19794_6_PIV_Off : DataFormat
    {
        public ISO_IEC_19794_6_PIV_Off()
        {
            base.GeneralHeader = new ISO_IEC_19794_6_Header_PIV_Off();
            Representations = new List<Representation>();
            Results = new List<Result>();
            BiometricFormatOwner = new byte[] { 0x01, 0x01 };
            BiometricFormatType = new byte[] { 0x00, 0x09 };
            BiometricType = new byte[] { 0x00, 0x00, 0x10 };
            BiometricDataTypeMin = 0x40;
            BiometricDataTypeMax = 0x5F;
            BiometricQualityOverride = true;
            BiometricQualityOverrideValue = 50;
            ValidHeader = new byte[] { 0x49, 0x49, 0x52, 0x00, 0x30, 0x32, 0x30, 0x00 };
        }

        public override eBIRType BIRType => eBIRType.CBEFFHeaderPatronFormatPIV;

        public override string Name => "PIV Profile of ISO/IEC 19794-6: 2011 Off-Card";

        /// <summary>
        /// Concatenates the row number into a fixed label; for example, 3 gives "PIV Profile
        /// Requirement (Table 11 Row 3)".
        /// </summary>
        public static string GetPIVFormattedAssertion(int rowNumber)
        {
            return "PIV Profile Requirement (Table 11 Row " + rowNumber + ")";
        }

        /// <summary>
        /// Runs the base fixes first, then rewrites the header's RecordLength and
        /// NumberOfRepresentations fields.
        /// </summary>
        public override void AutoFix()
        {
            base.AutoFix();
            FixRecordLength();
            FixNumberOfReps();
        }

        /// <summary>
        /// Builds a skeleton record holding exactly one representation; any existing
        /// representations are discarded first.
        /// </summary>
        public override void GetTemplate()
        {
            Representations.Clear();
            base.GeneralHeader.GetTemplate();
            Representations.Add(new ISO_IEC_19794_6_Representation_PIV_Off());
            foreach (Representation rep in Representations)
            {
                rep.GetTemplate();
            }
        }

        /// <summary>
        /// Returns the index just past the last byte consumed. At a nonzero start index, eight
        /// bytes that differ from ValidHeader make it return the index unchanged, with nothing
        /// parsed. At index 0 this header check is skipped.
        /// </summary>
        public override ulong Parse(byte[] data, ulong index = 0)
        {
            base.StartIdx = index;
            // Reset replaces the header and empties both lists but leaves StartIdx alone, so
            // setting StartIdx before the reset keeps it.
            Reset();
            base.Data = data;
            if (index != 0 && !ByteUtilities.ArraysAreEqual(ByteUtilities.SubSection(base.Data, index, (ulong)ValidHeader.Length, false), ValidHeader))
            {
                return index;
            }

            // ParseHeader returns the header's own length rather than an absolute position, so it
            // is added to the index.
            index += ParseHeader(base.Data, index);
            uint repCount = base.GeneralHeader.NumberOfRepresentations.NumericValue;
            // Loops as many times as the header's count, but parses a representation only while
            // the index is inside the data. With a count of 3 and data ending after two
            // representations, just two are stored; the NumberOfRepresentations check then reports
            // the mismatch.
            for (uint i = 0; i < repCount; i++)
            {
                if (index < (ulong)(long)base.Data.Length)
                {
                    // ParseRepresentation returns an absolute index, so it is assigned rather than
                    // added.
                    index = ParseRepresentation(base.Data, index);
                }
            }
            return index;
        }

        public override void Reset()
        {
            base.GeneralHeader = new ISO_IEC_19794_6_Header_PIV_Off();
            Representations.Clear();
            Results.Clear();
        }

        /// <summary>
        /// Results are cleared first, so running Test again does not pile up record-level findings.
        /// The cross-representation checks in PostTests run last, after every representation has
        /// been tested.
        /// </summary>
        public override void Test()
        {
            ClearResults();
            PreTests();
            base.GeneralHeader.Test();
            foreach (Representation rep in Representations)
            {
                rep.Test();
            }

            PostTests();
        }

        public override XDocument ToXDocument()
        {
            return new XDocument();
        }

        /// <summary>
        /// Writes the number of parsed representations into the header as two bytes. If the
        /// conversion does not yield exactly two bytes, the field keeps its old value.
        /// </summary>
        private void FixNumberOfReps()
        {
            var fld = base.GeneralHeader.GetFirstFieldByType(typeof(HeaderFields.NumberOfRepresentations));
            byte[] data = ByteUtilities.UintToByteArray((uint)Representations.Count, 2);
            if (data.Length == 2)
            {
                fld.Data = data;
            }
        }

        /// <summary>
        /// Takes its value from the record's Length property, not from the sum computed in
        /// RecordLengthExpected.
        /// </summary>
        private void FixRecordLength()
        {
            var fld = base.GeneralHeader.GetFirstFieldByType(typeof(HeaderFields.RecordLength));
            // The length is written as a 4-byte value; the field is written only when the result
            // is exactly four bytes, so other sizes leave the old value in place.
            byte[] data = ByteUtilities.UintToByteArray(Length, 4);
            if (data.Length == 4)
            {
                fld.Data = data;
            }
        }

        /// <summary>
        /// Checks the record Length against 69 and reports at the Parse level, not the L2 level
        /// used by the other checks.
        /// </summary>
        private Result MinSize()
        {
            return AssertTest.GreaterThanEqual(eLevel.Parse, "Minimum Record Length", Length, 69u);
        }

        /// <summary>
        /// Gathers every EyeLabel field from all representations and checks them against the
        /// header's eye count. Header values other than 0, 1 or 2 match no case, so no result is
        /// added at all.
        /// </summary>
        private void NumberOfEyesRepresented()
        {
            bool error = false;
            var numEyesFld = base.GeneralHeader.GetFirstFieldByType(typeof(HeaderFields.NumberOfEyesRepresented));
            var eyeLabels = (from y in Representations
                             from fld in y.Fields
                             where fld.GetType() == typeof(EyeLabel)
                             select fld).ToList();
            switch (numEyesFld.NumericValue)
            {
                // Every label gets its own Ok or Error result. The header field gets one Error if
                // any label is nonzero.
                case 0u: // Undefined Eye Label - all Eye labels must be 0.
                    foreach (var label in eyeLabels)
                    {
                        if (label.NumericValue == 0)
                        {
                            label.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Ok, "Eye label is correctly set to 0 (undefined)"));
                        }
                        else
                        {
                            label.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, $"Eye label ({label.NumericValue}) is inconsistent with Number of Eyes Represented (0) - should be 0"));
                            error = true;
                        }
                    }

                    if (error)
                    {
                        numEyesFld.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, "Number of Eyes Represented Value of 0 indicates that all Eye Labels should be 0."));
                    }

                    break;
                case 1u:
                    // All labels must equal the first one; an empty list passes. For labels
                    // {1,1,2}, the header field and all three labels get an Error. No Ok results
                    // are added in this case.
                    uint firstEye = eyeLabels.Count > 0 ? eyeLabels.First().NumericValue : 0u;
                    if (eyeLabels.Where((eye) => eye.NumericValue != firstEye).Any())
                    {
                        error = true;
                    }

                    if (error)
                    {
                        numEyesFld.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, "Number of Eyes Represented Value of 1 indicates that Eye Labels are either all 1 or all 2."));
                        foreach (var label in eyeLabels)
                        {
                            label.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, "Inconsistent with Number of Eyes Represented Value."));
                        }
                    }

                    break;
                case 2u:
                    int rightEyeCount = 0;
                    int leftEyeCount = 0;
                    int undefinedEyecount = 0;
                    // Tallies labels 0, 1 and 2; other values go into no tally.
                    foreach (var label in eyeLabels)
                    {
                        switch (label.NumericValue)
                        {
                            case 0u:
                                undefinedEyecount++;
                                break;
                            case 1u:
                                rightEyeCount++;
                                break;
                            case 2u:
                                leftEyeCount++;
                                break;
                        }
                    }

                    // Any nonzero label gets an Ok result here; only 0 is flagged.
                    foreach (var label in eyeLabels)
                    {
                        if (label.NumericValue == 0)
                        {
                            label.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, "Eye label must not be 0 when two eyes are represented"));
                            error = true;
                        }
                        else
                        {
                            label.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Ok, $"Eye label ({label.NumericValue}) is valid for two eyes represented"));
                        }
                    }

                    // The missing-right, missing-left and undefined-count findings go into the
                    // record's Results, not onto a field. For labels {1,1}, the left-eye error
                    // fires.
                    if (rightEyeCount == 0)
                    {
                        base.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, "No right eyes were found - at least one required"));
                        error = true;
                    }

                    if (leftEyeCount == 0)
                    {
                        base.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, "No left eyes were found - at least one required"));
                        error = true;
                    }

                    if (undefinedEyecount > 0)
                    {
                        base.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, $"{undefinedEyecount} Undefined Eyes were counted"));
                        error = true;
                    }

                    if (error)
                    {
                        numEyesFld.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, "Number of Eyes Represented Value of 2 indicates that at least 1 Eye Label of 1, and 2 are present, and 0 Eye Label values of 0"));
                    }

                    break;
            }
        }

        /// <summary>
        /// Compares the count declared in the header with the number of representations actually
        /// parsed.
        /// </summary>
        private Result NumberOfRepresentations()
        {
            uint numRepFld = base.GeneralHeader.NumberOfRepresentations.NumericValue;
            return AssertTest.Equal(eLevel.L2, "Number of Representations Specified vs. Number of Representations Counted", numRepFld, Representations.Count);
        }

        /// <summary>
        /// Parses into a fresh header object and then replaces GeneralHeader with it. The return
        /// value is the header's length, relative to index.
        /// </summary>
        private ulong ParseHeader(byte[] data, ulong index)
        {
            ISO_IEC_19794_6_Header_PIV_Off header = new ISO_IEC_19794_6_Header_PIV_Off();
            header.Parse(data, index);
            base.GeneralHeader = header;
            return base.GeneralHeader.Length;
        }

        /// <summary>
        /// Returns index plus the representation's length, which is the absolute offset where the
        /// next representation starts.
        /// </summary>
        private ulong ParseRepresentation(byte[] data, ulong index)
        {
            ISO_IEC_19794_6_Representation_PIV_Off representation = new ISO_IEC_19794_6_Representation_PIV_Off();
            representation.Parse(data, index);
            Representations.Add(representation);
            return index + representation.Length;
        }

        private void PostTests()
        {
            NumberOfEyesRepresented();
            RepresentationInbound();
            RepresentationNumberInOrder();
        }

        /// <summary>
        /// Adds exactly four record-level results: minimum size, the base record length check, the
        /// expected length computed from content, and the representation count.
        /// </summary>
        private void PreTests()
        {
            base.Results.Add(MinSize());
            base.Results.Add(base.RecordLength());
            base.Results.Add(RecordLengthExpected());
            base.Results.Add(NumberOfRepresentations());
        }

        /// <summary>
        /// Rebuilds the length from content: 16 bytes, plus, for each representation, 52 bytes, 5
        /// bytes per quality block and the image field's length. For one representation with 2
        /// quality blocks and a 1000-byte image: 16 + 52 + 10 + 1000 = 1078. The result is compared
        /// with the header's RecordLength field value.
        /// </summary>
        private Result RecordLengthExpected()
        {
            var recLenFld = base.GeneralHeader.GetFirstFieldByType(typeof(HeaderFields.RecordLength));
            ulong expected = 16uL;

            foreach (var rep in Representations)
            {
                expected += 52uL; // Representation bytes before Quality Block.

                var qbcFld = rep.GetFirstFieldByType(typeof(QualityBlockCount));
                expected += qbcFld.NumericValue * 5u; // Quality Blocks are 5 bytes each

                var pdbFld = rep.GetFirstFieldBySpecial(eSpecial.Image);
                expected += pdbFld.Length;
            }

            if (expected == recLenFld.NumericValue)
            {
                return new Result(eLevel.L2, "Record Length Expected", eResult.Ok, $"Record length matches expected value ({expected} bytes)");
            }

            return new Result(eLevel.L2, "Record Length Expected", eResult.Error, $"Specified Value {recLenFld.NumericValue} != Expected Value {expected}");
        }

        /// <summary>
        /// Checks that each RepresentationNumber field is no greater than the number of parsed
        /// representations; 0 is not rejected by this check.
        /// </summary>
        private void RepresentationInbound()
        {
            foreach (Field fld in from rep in Representations
                                  from fld in rep.Fields
                                  where fld.GetType() == typeof(RepresentationNumber)
                                  select fld)
            {
                uint repNum = fld.NumericValue;
                fld.Results.Add(AssertTest.LessThanEqual(eLevel.L2, "Representation Number", repNum, (uint)Representations.Count, true));
            }
        }

        /// <summary>
        /// Expects representations numbered 1, 2, 3 in list order. For representations numbered 1
        /// and 3, the second gets an Error on the representation and on its RepresentationNumber
        /// field, saying "Value should be 2".
        /// </summary>
        private void RepresentationNumberInOrder()
        {
            int index = 1;
            foreach (Representation rep in Representations)
            {
                if (rep.RepresentationNumber != index)
                {
                    rep.Results.Add(new Result(eLevel.L2, "Representation Number In Order", eResult.Error, $"Representation Number {rep.RepresentationNumber} != Expected {index}"));
                    rep.GetFirstFieldByType(typeof(RepresentationNumber)).Results.Add(new Result(eLevel.L2, "Representation Number In Order", eResult.Error, $"Value should be {index}"));
                }
                else
                {
                    rep.Results.Add(new Result(eLevel.L2, "Representation Number In Order", eResult.Ok, $"Representation number is in correct order ({index})"));
                }

                index++;
            }
        }
    }
}
