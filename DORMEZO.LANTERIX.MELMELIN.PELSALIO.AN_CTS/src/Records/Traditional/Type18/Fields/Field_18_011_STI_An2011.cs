using System;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
  /// <summary>
  /// Container for Sample Typing Information.
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_011_STI_2011))]
  public class Field_18_011_STI_An2011 : TaggedField
  {
    /// <summary>
    /// Default constructor.
    /// </summary>
    public Field_18_011_STI_An2011()
      : base()
    {
    }

    /// <summary>
    /// Copying constructor. 
    /// Does not make exact copy -
    /// primarily meant to redistribute fields into specific field classes from generic classes.
    /// </summary>
    /// <param name="baseField">
    /// TaggedField which serves as the basis for the specific field class.
    /// </param>
    public Field_18_011_STI_An2011( TaggedField baseField )
      : base( baseField )
    {
      // Only this constructor sets these values. The default constructor also leaves SubFields
      // unrefined.
      ContentDescription = "Sample Typing Information";
      Mnemonic = "STI";
      CondCode = eCondition.Mandatory;
      Structure = eFieldStructure.SubFieldsRepeatingValues;

      RefineSubFields(  );
    }

    /// <summary>
    /// Do the content and structure of this Field meet the requirements for its field type.
    /// </summary>
    public override bool ProperShape
    {
      get
      {
        // A field has proper shape with 1 to 5 repeating value subfields. With 0 or 6 the shape
        // fails and the per-subfield tests are skipped.
        return FieldLevelTester.ProperShapeSubFieldsRepeatingValues( this, 1u, 5u );
      }
    }
    #region Method

    /// <summary>
    /// Transform generic value subfields to specific value subfields.
    /// </summary>
    public void RefineSubFields(  )
    {
      for (int i = 0; i < SubFields.Count; i++)
      {
        // Each subfield is replaced in place by a ValueSubField tagged with its zero-based
        // position. For example, the third subfield gets 2.
        SubFields[i] = new ValueSubField( SubFields[i], (UInt32)i, new Info_18_011_STI_2011() );
      }
    }
    #endregion

    #region Methods: Test

    /// <summary>
    /// Test this Field for its appropriate content within this Package.
    /// </summary>
    public override void Test(  )
    {
      base.Test(  );

      // This result is recorded before the shape check, so a count outside 1–5 is still reported.
      this.Results.Add( FieldLevelTester.SubFieldCountRange( this, 1u, 5u ) );

      if (!ProperShape)
        return;

      // Subfields that were never refined into ValueSubField, as with the default constructor, are
      // not tested here.
      foreach ( ValueSubField vsf in this.SubFields.Where( sf => sf is ValueSubField ) )
      {
        vsf.Test(  );
      }
    }
    #endregion
  }
}
