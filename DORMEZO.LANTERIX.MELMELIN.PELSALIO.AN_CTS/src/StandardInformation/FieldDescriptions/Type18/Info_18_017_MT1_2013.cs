#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
  /// <summary>
  /// Class Info_18_017_MT1_2013
  /// </summary>
  public class Info_18_017_MT1_2013 : Info_18_017_MT1_2011
  {
    #region Properties

    #region Public Properties

    /// <summary>
    /// Gets the character format.
    /// </summary>
    /// <value>The character format.</value>
    public override CharacterConstraints CharFormat {
      // Only the character format changes from the 2011 version; everything else is inherited. The
      // value takes 1 to 946 characters, letters plus the hyphen.
      get {
        return new CharacterConstraints(1,
                                        946, new AlphabeticSpecial(new byte[] { (byte)'-' }));
      }
    }

    #endregion

    #endregion
  }
}
