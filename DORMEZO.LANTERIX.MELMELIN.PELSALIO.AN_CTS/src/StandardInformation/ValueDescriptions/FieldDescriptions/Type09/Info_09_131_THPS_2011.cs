/*
 * Reuses the description in Info_XX_009_THPS_2011 for record type 9, field 131. It overrides only
 * the content text, the field number and the record type. Its constraints, mnemonic and condition
 * come from that base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>
    /// Because only three members are overridden, changing the base class's constraints also
    /// changes what field 131 of record type 9 accepts.
    /// </summary>
    public class Info_09_131_THPS_2011 : Info_XX_009_THPS_2011
    {
        public override string ContentDescription
        {
            get { return "M1 Transmitted Horizontal Pixel Scale"; }
        }
        public override uint FieldNumber
        {
            get { return 131; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
