/*
 * Reuses the description in Info_XX_008_SLC_2011 for record type 9, field 130. It overrides only
 * the content text, the field number and the record type. Its constraints, mnemonic and condition
 * are inherited unchanged.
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
    /// Only three members are overridden, so field 130 keeps whatever character and value rules
    /// Info_XX_008_SLC_2011 or its own bases define.
    /// </summary>
    public class Info_09_130_SLC_2011 : Info_XX_008_SLC_2011
    {
        public override string ContentDescription
        {
            get { return "M1 Scale Units"; }
        }
        public override uint FieldNumber
        {
            get { return 130; }
        }

        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
