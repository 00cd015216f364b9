/*
 * Reuses the description in Info_XX_006_HLL_2011 for record type 9, field 128. It changes only the
 * content text, the field number and the record type. Its constraints, mnemonic and condition are
 * whatever that base class supplies.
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
    /// Because only three members are overridden, any change to the base class's constraints also
    /// changes how field 128 of record type 9 is described.
    /// </summary>
    public class Info_09_128_HLL_2011 : Info_XX_006_HLL_2011
    {
        public override string ContentDescription
        {
            get { return "M1 Horizontal Line Length"; }
        }
        public override uint FieldNumber
        {
            get { return 128; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
