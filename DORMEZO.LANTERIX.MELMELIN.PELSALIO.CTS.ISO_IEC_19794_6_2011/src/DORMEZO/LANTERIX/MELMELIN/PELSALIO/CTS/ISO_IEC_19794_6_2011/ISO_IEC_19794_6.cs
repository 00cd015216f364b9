/*
 * Reads, repairs and checks an ISO/IEC 19794-6:2011 record made of one general header followed by
 * representations. Parse fills the header first and then reads representations one after another
 * while the header's count and the data allow. Test clears results, runs the record-level checks,
 * then the header and representation checks, then the checks that compare the header's counts with
 * the representations. AutoFix rewrites the record length and representation count in the header
 * from the parsed objects. Results are kept on the record, the representations and the individual
 * fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using fmt = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Header;
using rfmt = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011 {
  public class ISO_IEC_19794_6 : DataFormat {
    public ISO_IEC_19794_6() {
      GeneralHeader = new ISO_IEC_19794_6_Header();
      Representations = new List<Representation>();
      Results = new List<Result>();
      ValidHeader = new byte[] { 0x49, 0x49, 0x52, 0x00, 0x30, 0x32, 0x30, 0x00 };
    }

    public override string Name => "ISO/IEC 19794-6: 2011";

    public override void AutoFix() {
      base.AutoFix();
      FixRecordLength();
      FixNumberOfReps();
    }

    public override void GetTemplate() {
      Representations.Clear();
      GeneralHeader.GetTemplate();
      Representations.Add(new ISO_IEC_19794_6_Representation());
      foreach (var rep in Representations) rep.GetTemplate();
    }

    /// <summary>
    /// Reset runs before the header check, so earlier contents are cleared even if the check fails.
    /// At a nonzero index the bytes there must equal ValidHeader, otherwise the index comes back
    /// unchanged. At index 0 no check is made.
    /// </summary>
    public override ulong Parse(byte[] data, ulong index = 0UL) {
      StartIdx = index;
      Reset();
      Data = data;
      if (index != 0 && !ByteUtilities.ArraysAreEqual(ByteUtilities.SubSection(
            Data, index, (ulong)ValidHeader.Length, false), ValidHeader))
        return index;
      index += ParseHeader(Data, index);
      // Stops at the header's representation count or at the end of the data, whichever comes
      // first, so a short buffer yields fewer representations than declared.
      for (uint i = 0; i < GeneralHeader.NumberOfRepresentations.NumericValue;
           i++) {
        if (index >= (ulong)Data.Length) break;
        // ParseRepresentation returns the new absolute index, while ParseHeader returns only a
        // length that is added above.
        index = ParseRepresentation(Data, index);
      }
      return index;
    }

    public override void Reset() {
      GeneralHeader = new ISO_IEC_19794_6_Header();
      Representations.Clear();
      Results.Clear();
    }

    public override void Test() {
      // Order matters: PreTests compare header values with the parsed representations before the
      // field-level tests run, and PostTests add results onto fields the earlier tests have
      // already filled.
      ClearResults();
      PreTests();
      GeneralHeader.Test();
      foreach (var rep in Representations) rep.Test();
      PostTests();
    }

    public override XDocument ToXDocument() => new();

    private void FixNumberOfReps() {
      var num =
          GeneralHeader.GetFirstFieldByType(typeof(fmt.NumberOfRepresentations));
      var dat =
          ByteUtilities.UintToByteArray((uint)Representations.Count, 2);
      // The count is written only when it converts to exactly two bytes, so the field keeps its
      // old value otherwise.
      if (dat.Length != 2) return;
      num.Data = dat;
    }

    private void FixRecordLength() {
      var num =
          GeneralHeader.GetFirstFieldByType(typeof(fmt.RecordLength));
      // Length is written as four bytes; any other conversion size leaves the field untouched.
      var dat = ByteUtilities.UintToByteArray(Length, 4);
      if (dat.Length != 4) return;
      num.Data = dat;
    }

    private Result MinSize() => AssertTest.GreaterThanEqual(eLevel.Parse,
        "Minimum Record Length", Length, 69u);

    private void NumberOfEyesRepresented() {
      bool any_error = false;
      var num_eyes_rep =
          GeneralHeader.GetFirstFieldByType(typeof(fmt.NumberOfEyesRepresented));
      // Gathers every EyeLabel field across all representations in representation order. A header
      // value other than 0, 1 or 2 adds no results.
      List<Field> eye_labels =
          Representations
              .SelectMany(rep => rep.Fields,
                  (rep, fld) => new { rep, fld })
              .Where(t => t.fld.GetType() == typeof(rfmt.EyeLabel))
              .Select(t => t.fld).ToList();

      switch (num_eyes_rep.NumericValue) {
      // Value 0: each label gets Ok when it is 0 and Error otherwise, and any error also flags the
      // header field.
      case 0:
        foreach (var eye in eye_labels) {
          if (eye.NumericValue == 0) {
            eye.Results.Add(new Result(eLevel.L2,
                $"Number of Eyes Represented", eResult.Ok));
          } else {
            eye.Results.Add(new Result(eLevel.L2, $"Number of Eyes Represented",
                eResult.Error, "Eye Label Inconsistent with Number of Eyes Represented"));
            any_error = true;
          }
        }
        if (any_error)
          num_eyes_rep.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, $"Number of Eyes Represented Value of 0 indicates that all Eye Labels should be 0."));
        break;
      case 1:
        // Value 1 checks only that every label equals the first one, so with labels 2,2,2 nothing
        // is flagged and with 1,2 every label and the header field get errors. An empty list
        // passes.
        uint eye_value = eye_labels.Count > 0 ? eye_labels.First().NumericValue : 0u;
        if (eye_labels.Where(eye => eye.NumericValue != eye_value).Any())
          any_error = true;
        if (any_error) {
          num_eyes_rep.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, $"Number of Eyes Represented Value of 1 indicates that Eye Labels are either all 1 or all 2."));
          foreach (var eye_label in eye_labels)
            eye_label.Results.Add(new Result(eLevel.L2,
                "Number of Eyes Represented", eResult.Error,
                "Inconsistent with Number of Eyes Represented Value."));
        }
        break;
      case 2:
        int right = 0;
        int left = 0;
        int undefined = 0;
        // Labels other than 0, 1 or 2 fall into none of the counters. For labels 1,2,0 the left
        // and right checks pass, but the 0 label and the undefined count both raise errors.
        foreach (var eye in eye_labels) {
          switch (eye.NumericValue) {
          case 0:
            undefined++;
            break;
          case 1:
            right++;
            break;
          case 2:
            left++;
            break;
          }
        }
        foreach (var eye in eye_labels) {
          if (eye.NumericValue == 0) {
            eye.Results.Add(new Result(eLevel.L2, $"Number of Eyes Represented",
                eResult.Error, $"Eye Label must not be 0."));
            any_error = true;
          } else {
            eye.Results.Add(new Result(eLevel.L2,
                "Number of Eyes Represented", eResult.Ok));
          }
        }
        if (right == 0) {
          Results.Add(new Result(eLevel.L2, "Number of Eyes Represented",
              eResult.Error, $"No Right Eyes were found."));
          any_error = true;
        }
        if (left == 0) {
          Results.Add(new Result(eLevel.L2, "Number of Eyes Represented",
              eResult.Error, $"No Left Eyes were found."));
          any_error = true;
        }
        if (undefined > 0) {
          Results.Add(new Result(eLevel.L2, "Number of Eyes Represented",
              eResult.Error, $"{undefined} Undefined Eyes were counted."));
          any_error = true;
        }
        if (any_error) {
          num_eyes_rep.Results.Add(new Result(eLevel.L2, "Number of Eyes Represented", eResult.Error, $"Number of Eyes Represented Value of 2 indicates that at least 1 Eye Label of 1, and 2 are present, and 0 Eye Label values of 0."));
        }
        break;
      }
    }

    private Result NumberOfRepresentations() {
      var nor = GeneralHeader.NumberOfRepresentations.NumericValue;
      return AssertTest.Equal(eLevel.L2,
          "Number of Representations Specified vs. Number of Representations Counted",
          nor, Representations.Count);
    }

    private ulong ParseHeader(byte[] data, ulong index) {
      var header = new ISO_IEC_19794_6_Header();
      header.Parse(data, index);
      GeneralHeader = header;
      return GeneralHeader.Length;
    }

    private ulong ParseRepresentation(byte[] data, ulong index) {
      var representation = new ISO_IEC_19794_6_Representation();
      representation.Parse(data, index);
      Representations.Add(representation);
      return index + representation.Length;
    }

    private void PostTests() {
      NumberOfEyesRepresented();
      RepresentationInbound();
      RepresentationNumberInOrder();
    }

    private void PreTests() {
      Results.Add(MinSize());
      Results.Add(RecordLength());
      Results.Add(RecordLengthExpected());
      Results.Add(NumberOfRepresentations());
    }

    private Result RecordLengthExpected() {
      var fld = GeneralHeader.GetFirstFieldByType(typeof(fmt.RecordLength));
      // Expected length is 16 plus, per representation, 52, five per quality block and the image
      // block length. For example one representation with 2 quality blocks and a 1000-byte image
      // gives 16+52+10+1000 = 1078.
      ulong expected = 16;
      foreach (var rep in Representations) {
        expected += 52;
        var quality_block_count =
            rep.GetFirstFieldByType(typeof(rfmt.QualityBlockCount));
        expected += quality_block_count.NumericValue * 5;
        var data_block =
            rep.GetFirstFieldBySpecial(eSpecial.Image);
        expected += data_block.Length;
      }
      if (expected == fld.NumericValue)
        return new Result(eLevel.L2, "Record Length Expected", eResult.Ok,
            $"Specified Value {fld.NumericValue} == Expected Value {expected}");
      return new Result(eLevel.L2, "Record Length Expected", eResult.Error,
          $"Specified Value {fld.NumericValue} != Expected Value {expected}");
    }

    private void RepresentationInbound() {
      // Each RepresentationNumber field must be no greater than the number of parsed
      // representations, so with three representations a value of 4 fails.
      foreach (var fld in Representations.SelectMany(rep =>
                   rep.Fields.Where(f => f.GetType() == typeof(rfmt.RepresentationNumber)))) {
        var rep_num = fld.NumericValue;
        fld.Results.Add(AssertTest.LessThanEqual(eLevel.L2,
            "Representation Number", rep_num,
            (uint)Representations.Count, true));
      }
    }

    private void RepresentationNumberInOrder() {
      // The expected number is the 1-based position in the list, so the second representation must
      // carry 2. A mismatch is recorded on both the representation and its RepresentationNumber
      // field.
      var i = 1;
      foreach (var rep in Representations) {
        if (rep.RepresentationNumber != i) {
          rep.Results.Add(new Result(eLevel.L2, "Representation Number In Order", eResult.Error, $"Representation Number {rep.RepresentationNumber} != Expected {i}"));
          rep.GetFirstFieldByType(typeof(rfmt.RepresentationNumber)).Results.Add(new Result(eLevel.L2, "Representation Number In Order", eResult.Error, $"Value should be {i}"));
        } else {
          rep.Results.Add(new Result(eLevel.L2, "Representation Number In Order", eResult.Ok, $"Representation Number matches expected."));
        }

        i++;
      }
    }
  }
}
