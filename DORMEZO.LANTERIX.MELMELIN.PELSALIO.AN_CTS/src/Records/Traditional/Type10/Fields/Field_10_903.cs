using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using AN_nsUtils = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.Biometrics;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
  // 903, Device Unique Identifier. Identifies A Unique Device Imaging Device. This Field Is Optional.
  public class Field_10_903 : Field_XX_903
  {
    #region Constructors

    /// <summary>
    /// No overrides: the Type 10 field uses the base shape, character, length and format tests
    /// unchanged.
    /// </summary>
    public Field_10_903() : base() { }
    /// <summary>
    /// Description, mnemonic and optional condition all come from the base copying constructor.
    /// </summary>
    public Field_10_903(TaggedField baseField)
      : base(baseField)
    {
    }

    #endregion

  }
}
