/*
 * Describes field 128 of a type 9 record by reusing Info_XX_006_HLL_2011 and overriding only its
 * description text, field number and record type, so format, condition and value rules are
 * inherited.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_128_HLL_2011 : Info_XX_006_HLL_2011
    {
        public override string ContentDescription
        {
            get {
                return "M1 Horizontal Line Length";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 128;
            }
        }

        public override uint RecordType
        {
            get {
                return 9;
            }
        }
    }
}
