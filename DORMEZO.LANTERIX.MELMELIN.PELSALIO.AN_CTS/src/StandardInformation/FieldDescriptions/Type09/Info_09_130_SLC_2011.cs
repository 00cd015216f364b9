/*
 * Adapts Info_XX_008_SLC_2011 to field 130 of a type 9 record by overriding the description, field
 * number and record type; all other properties keep the base class behavior.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_130_SLC_2011 : Info_XX_008_SLC_2011
    {
        public override string ContentDescription
        {
            get {
                return "M1 Scale Units";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 130;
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
