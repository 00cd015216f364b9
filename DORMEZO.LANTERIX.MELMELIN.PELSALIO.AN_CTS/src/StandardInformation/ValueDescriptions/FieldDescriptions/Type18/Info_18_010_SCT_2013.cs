/*
 * Overrides only the value rule of Info_18_010_SCT_2011, pointing membership checks at the 2013
 * table of DNA sample cellular types. The character format and other members stay as inherited.
 */
#region Using Directives

#region AN_CTS Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

#endregion

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18
{
  /// <summary>
  /// Class Info_18_010_SCT_2013
  /// </summary>
  public class Info_18_010_SCT_2013 : Info_18_010_SCT_2011
  {
    #region Properties

    #region Public Properties

    /// <summary>
    /// Gets the value constraints.
    /// </summary>
    /// <value>The value constraints.</value>
    public override ValueConstraints ValueConstraints {
      // Built afresh on each read, with no cached instance.
      get {
        // The value type is NonNegativeInteger rather than PositiveInteger, so zero is not
        // excluded by the type itself. Whether a value is accepted still depends on
        // AnsiPelsalioTables2013.TableDnaSampleCellularTypes through MemberOfTable<uint>.
        return new ValueConstraints(eValueType.NonNegativeInteger,
                                    new MemberOfTable<uint>(AnsiPelsalioTables2013.TableDnaSampleCellularTypes));
      }
    }

    #endregion

    #endregion
  }
}
