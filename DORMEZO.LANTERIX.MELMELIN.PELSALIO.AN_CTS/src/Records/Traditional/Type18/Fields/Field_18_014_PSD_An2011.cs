using System;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
  /// <summary>
  /// Container for Population Statistics Database Version Date.
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_014_PSD_2011))]
  public class Field_18_014_PSD_An2011 : ValueTaggedField
  {
    /// <summary>
    /// Default constructor.
    /// </summary>
    public Field_18_014_PSD_An2011()
      : base()
    {
    }

    /// <summary>
    /// Copying constructor.
    /// Does not make exact copy - 
    /// primarily meant to redistribute fields in specific field classes from generic classes.
    /// </summary>
    /// <param name="baseField">TaggedField which serves as the basis for the specific field class.</param>
    public Field_18_014_PSD_An2011( TaggedField baseField )
      : base ( baseField, new Info_18_014_PSD_2011() )
    {
    }
    #region Methods: Test

    /// <summary>
    /// Test this Field for proper context in this Package.
    /// </summary>
    public override void Test(  )
    {
      // Results from the base tests come first, and the date check is appended after them.
      base.Test(  );

      // The single value is checked as a valid UTC date. Its value description is the one passed
      // to the base constructor.
      this.Results.Add( ValueContainerTester.TestValidUtcDate( this, "" ) );
    }
    #endregion
  }
}
