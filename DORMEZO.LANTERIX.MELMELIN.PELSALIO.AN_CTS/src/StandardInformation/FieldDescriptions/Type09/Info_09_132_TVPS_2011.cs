/*
 * Applies Info_XX_010_TVPS_2011 to field 132 of a type 9 record; only the description, field
 * number and record type are overridden, and everything else is inherited unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_132_TVPS_2011 : Info_XX_010_TVPS_2011
    {
        public override string ContentDescription
        {
            get {
                return "M1 Transmitted Vertical Pixel Scale";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 132;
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
