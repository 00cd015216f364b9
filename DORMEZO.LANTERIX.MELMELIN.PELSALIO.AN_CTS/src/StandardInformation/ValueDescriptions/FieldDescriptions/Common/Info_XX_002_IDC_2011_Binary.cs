/*
 * Describes the binary form of the IDC field, inheriting everything from the text description
 * except the character format.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
    public class Info_XX_002_IDC_2011_Binary : Info_XX_002_IDC_2011
    {
        public Info_XX_002_IDC_2011_Binary()
        {
        }

        public Info_XX_002_IDC_2011_Binary( uint recordType )
            : base( recordType )
        {
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Replaces the inherited format with a single binary character. The constructor
                // only forwards the record type to the base.
                return new CharacterConstraints( 1, 1, new Binary( ) );
            }
        }
    }
}
