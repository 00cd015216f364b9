/*
 * Replaces only the value rule of Info_18_003_UTY_2011, so that the field is checked against the
 * 2013 DNA laboratory setting table instead of whatever the parent uses.
 */
#region Using Directives

#region System Directives
#endregion

#region AN_CTS Directives
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
#endregion

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
  /// <summary>
  /// Class Info_18_003_UTY_2013
  /// </summary>
  public class Info_18_003_UTY_2013 : Info_18_003_UTY_2011
  {
    #region Properties

    #region Public Properties

    /// <summary>
    /// Gets the value constraints.
    /// </summary>
    /// <value>The value constraints.</value>
    public override ValueConstraints ValueConstraints {
      // A new ValueConstraints object is returned on each read.
      get {
        // The declared value type is PositiveInteger, unlike the NonNegativeInteger used by the
        // SCT and RES descriptions beside it. MemberOfTable<uint> ties the value to
        // AnsiPelsalioTables2013.TableDnaLaboratorySetting.
        return new ValueConstraints(eValueType.PositiveInteger,
                                    new MemberOfTable<uint>(AnsiPelsalioTables2013.TableDnaLaboratorySetting));
      }
    }

    #endregion

    #endregion
  }
}
