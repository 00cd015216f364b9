using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
  /// <summary>
  /// Field 15.003 : IMP
  /// </summary>
  public class Field_15_003: Field
  {
    //Constructors:
    #region Constructors
    public Field_15_003( ) : base( ) { }

    public Field_15_003( Field baseField ) : base( baseField )
    {
      // Only this constructor sets these; the parameterless one keeps the base values.
      this.Name = "Impression Type";
      this.Abbreviation = "IMP";
      // IMP is not optional and is a single information item.
      this.Condition = eCondition.Mandatory;
      this.Structure = eFieldStructure.SingleInformationItem;
    }
    #endregion Constructors

    //Properties:
    #region Properties
    /// <summary>
    /// Checks if the field has a proper shape (i.e. it contains at least 1 subfield and 1 informaiton item.
    /// </summary>
    public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1( this ); } }
    #endregion Properties

    //Methods:
    #region Methods
    public override void Test( )
    {
      base.Test( );
      FieldLevelTests.SingleInfoItemFieldCounts( this );

      // The checks below expect a 1x1 field, so they are skipped when the shape is wrong; the base
      // and count checks still run.
      if ( !this.ProperShape ) return;

      this.Results.Add( FieldLevelTests.CharType( this, eCharType.Numeric ) );
      // Delimiters are not counted; "9" is numeric but fails here.
      this.Results.Add( FieldLevelTests.CharCountEquals( this, 2 ) );
      var validValues = new UInt32[ ] { 10, 11, 28, 29 };
      // Each result is added separately, so "12" passes the type and length checks but fails here.
      this.Results.Add( FieldLevelTests.ValueMemberOf( this, validValues, false ) );
    }

    #endregion Methods


  }
}
