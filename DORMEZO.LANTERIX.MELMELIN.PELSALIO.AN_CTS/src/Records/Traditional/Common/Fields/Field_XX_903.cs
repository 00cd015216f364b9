using System;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using AN_nsUtils = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
  /// <summary>
  /// Base for the Device Unique Identifier field shared by record types; a derived class for a
  /// record type supplies only constructors and inherits every test here.
  /// </summary>
  public class Field_XX_903 : TaggedField
  {
    #region Constructors

    /// <summary>
    /// Parameterless form leaves description, mnemonic and condition unset; only the copying
    /// constructor fills them in.
    /// </summary>
    public Field_XX_903() : base() { }

    public Field_XX_903(TaggedField baseField)
      : base(baseField)
    {
      this.ContentDescription = "Device Unique Identifier";
      this.Mnemonic = "DUI";
      this.CondCode = eCondition.Optional;
      this.Structure = eFieldStructure.SingleInformationItem;
    }

    #endregion
    #region Properties

    public override bool ProperShape
    {
      get { return FieldLevelTests.ProperShape_Is1x1(this); }
    }

    #endregion
    #region Testing Code

    public override void Test()
    {
      base.Test();

      FieldLevelTests.SingleInfoItemFieldCounts(this);
      // Later checks read the single information item, so they run only when the field holds
      // exactly one.
      if (!this.ProperShape) { return; }
      this.Results.Add(FieldLevelTests.CharType(this, eCharType.Ascii));
      // The overall range of 13 to 16 characters covers both accepted forms; Format then applies
      // the tighter rule for each.
      this.Results.Add(FieldLevelTests.CharCountRange(this, 13, 16, false));
      this.Results.Add(Format());
    }

    public Result Format()
    {
      string header = string.Format("{0}.{1:000}-Value", RecordType, FieldNumber);
      eResult result = eResult.UNDEFINED;
      string message;

      // The Data is cast to a byte array, so a different data type throws here rather than failing
      // a test.
      byte[] data = (byte[])AN_nsUtils.SubFieldUtilities.GetSingleInformationItem(this).Data;
      string dui = Ascii.ToString(data);
      string outcome = string.Format("{0}: {1} Is Valid DUI Format", header, dui);

      // Optional Fields So Check For No Data First
      if (data.Length == 0)
      {
        // An empty value fails rather than passing, even though the field is optional.
        result = eResult.InternalTestFail;
        message = "No Data";
      }
      else
      {
        Result r;
        // We Have MAC
        if (data[0] == 'M')
        {
          message = "First Byte Is ASCII Value M, MAC Format: Data Type Hex and Data Length EQ 13.";
          r = FieldLevelTests.CharCountEquals(this, 13, false);
          // Skips the leading M, so for a 13 byte value the remaining 12 bytes must all be hex.
          bool allHex = Library.Ascii.AllHex(ByteUtilities.SubSection(data, 1, (ulong)((ulong)data.Length - 1), false));

          // A hex failure alone also fails the result, even when the length check passed.
          if( (r.Results == eResult.InternalTestFail ) || !allHex )
          {
            result = eResult.InternalTestFail;
          }
        }
        // We Have Processor ID
        else if (data[0] == 'P')
        {
          message = "First Byte Is ASCII Value P, Processor ID: Data Length GTE 13, LTE 16.";
          r = InformationItemLevelTests.CharCountRange(AN_nsUtils.SubFieldUtilities.GetSingleInformationItem(this), 13, 16);
          // These are added to Results directly, so a P value adds two extra entries beside the
          // one this method returns.
          Results.Add(r);
          Results.Add(FieldLevelTests.ValueOpaque(this, String.Empty));
          result = r.Results;
        }
        else
        {
          // 77 and 80 are the ASCII codes for M and P.
          message = string.Format("First Byte Must Be ASCII Value {0} OR {1}.", 77, 80);
          result = eResult.InternalTestFail;
        }
      }

      return new Result(eLevel.Field, outcome, result, message);
    }

    #endregion
  }
}
