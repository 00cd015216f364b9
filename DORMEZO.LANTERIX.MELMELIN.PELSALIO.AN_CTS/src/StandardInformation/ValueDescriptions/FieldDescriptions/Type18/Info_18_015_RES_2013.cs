/*
 * Overrides only the value rule of Info_18_015_RES_2011, switching membership checks to the 2013
 * table of DNA result codes. Every other member is inherited.
 */
#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
  /// <summary>
  /// Class Info_18_015_RES_2013
  /// </summary>
  public class Info_18_015_RES_2013 : Info_18_015_RES_2011
  {
    #region Properties

    #region Public Properties

    /// <summary>
    /// Gets the value constraints.
    /// </summary>
    /// <value>The value constraints.</value>
    public override ValueConstraints ValueConstraints {
      // A new ValueConstraints object is created on each read.
      get {
        // The value type is NonNegativeInteger, the same as the SCT field, and membership is
        // tested by MemberOfTable<uint> against AnsiPelsalioTables2013.TableDnaResultCodes.
        return new ValueConstraints(eValueType.NonNegativeInteger,
                                    new MemberOfTable<uint>(AnsiPelsalioTables2013.TableDnaResultCodes));
      }
    }

    #endregion

    #endregion
  }
}
