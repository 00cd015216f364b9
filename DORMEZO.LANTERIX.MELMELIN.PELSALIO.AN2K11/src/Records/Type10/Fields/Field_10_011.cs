/*
 * Defines the mandatory compression-algorithm field as a single information item. After the base
 * tests and the single-item count tests, a 1x1 field must be alphanumeric and within the
 * character-count range 3 to 5.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    ///<summary>
    /// Compression ALgorithm
    ///</summary>
    public class Field_10_011 : Field
    {
        public Field_10_011() { }

        public Field_10_011( Field baseField )
            : base( baseField )
        {
            Name = "Compression Algorithm";
            Abbreviation = "CGA";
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

            // The character checks read the single item, so they are skipped when the field is not
            // 1x1; the count results already added are kept.
            if ( !ProperShape ) return;

            Results.Add( FieldLevelTests.CharType( this, eCharType.AlphaNumeric ) );
            Results.Add( FieldLevelTests.CharCountRange( this, 3, 5 ) );
        }
    }
}
