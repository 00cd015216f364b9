/*
 * Maps Info_XX_009_THPS_2011 onto field 131 of a type 9 record, overriding only
 * ContentDescription, FieldNumber and RecordType and leaving format, condition and value
 * constraints to the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_131_THPS_2011 : Info_XX_009_THPS_2011
    {
        public override string ContentDescription
        {
            get {
                return "M1 Transmitted Horizontal Pixel Scale";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 131;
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
