/*
 * Adapts the shared Common.Info_XX_020_COM_2011 comment description to record type 22. It
 * overrides only the character format and the record number, while the mnemonic, condition, value
 * constraints and field number come from that base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;

    public class Info_22_020_COM_2013 : Common.Info_XX_020_COM_2011
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Replaces the base format with Unicode characters and null as the second
                // argument, the same arguments the record 21 COM description passes. A new
                // instance is built on every read.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
        public override uint RecordType
        {
            get
            {
                // Record 22. Other record types can reuse the same Common base with their own
                // number.
                return 22;
            }
        }
    }
}
