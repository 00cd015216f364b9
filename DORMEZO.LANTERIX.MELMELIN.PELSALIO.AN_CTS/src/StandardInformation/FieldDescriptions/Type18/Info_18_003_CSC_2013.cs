/*
 * Keeps everything from Info_18_003_CSC_2011 except the table list it exposes, so that the field
 * can take codes from both ISO 3166-1 and GencCodes tables.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
#region Using Directives

#region System Directives

using System.Collections.Generic;

#endregion

#region AN_CTS Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

#endregion

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
  /// <summary>
  /// Class Info_18_003_CSC_2013
  /// </summary>
  public class Info_18_003_CSC_2013 : Info_18_003_CSC_2011
  {
    #region Properties

    #region Protected Properties

    /// <summary>
    /// Gets the list of tables.
    /// </summary>
    /// <value>The list of tables.</value>
    protected override List<Table<string>> ListOfTables {
      // Each read builds a new list, so a caller that adds or removes entries does not change what
      // the next read returns.
      get {
        // There are six tables in a fixed order: first the ISO_3166_1 alpha-2, alpha-3 and numeric
        // lists, then the same three forms from GencCodes.
        return new List<Table<string>>()
               {
                 ISO_3166_1.ListOfAlpha2,
                 ISO_3166_1.ListOfAlpha3,
                 ISO_3166_1.ListOfNumericCodes,
                 GencCodes.ListOfAlpha2,
                 GencCodes.ListOfAlpha3,
                 GencCodes.ListOfNumericCodes
               };
      }
    }

    #endregion

    #endregion
  }
}
