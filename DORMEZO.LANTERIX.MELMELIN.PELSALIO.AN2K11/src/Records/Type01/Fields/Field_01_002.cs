/*
 * Defines the mandatory version-number field as a single information item and validates it: beyond
 * the base tests and the single-item count tests, a field of 1x1 shape must be numeric, exactly
 * four characters long and equal to "0500".
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using Field = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    ///<summary>
    /// Version Number
    ///</summary>
    public class Field_01_002 : Field
    {
        public Field_01_002() { }

        /// <summary>
        /// Copies the parsed generic field first, then stamps this field's own metadata over it.
        /// </summary>
        public Field_01_002( Field baseField )
            : base( baseField )
        {
            Name = "Version Number";
            Abbreviation = "VER";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1( this ); } }

        public override void Test()
        {
            // do the standard tests
            base.Test();

            // do the standard single information item counts
            FieldLevelTests.SingleInfoItemFieldCounts( this );

            // The content checks read the one item, so they run only on a 1x1 field; the count
            // results already added are kept.
            if ( !ProperShape ) return;

            Results.Add( FieldLevelTests.CharType( this, eCharType.Numeric ) );
            Results.Add( FieldLevelTests.CharCountEquals( this, 4 ) );
            Results.Add( FieldLevelTests.ValueEquals( this, "0500" ) );
        }
    }
}
