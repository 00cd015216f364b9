/*
 * Reuses Info_XX_007_VLL_2011 for field 129 of a type 9 record and replaces only the description,
 * field number and record type, so every other rule comes from that base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_129_VLL_2011 : Info_XX_007_VLL_2011
    {
        public override string ContentDescription
        {
            get {
                return "M1 Vertical Line Length";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 129;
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
