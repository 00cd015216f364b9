using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type16
{
    /// <summary>
    /// Type 16 BPX. It makes the field Mandatory and sets the record type to 16; format and values
    /// come from Info_XX_012_BPX_2011.
    /// </summary>
    public class Info_16_012_BPX_2011 : Info_XX_012_BPX_2011
    {
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override uint RecordType
        {
            get { return 16; }
        }
    }
}
