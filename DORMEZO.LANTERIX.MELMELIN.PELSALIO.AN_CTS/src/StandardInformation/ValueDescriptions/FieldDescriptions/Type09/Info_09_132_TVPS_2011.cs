/*
 * Reuses the description in Info_XX_010_TVPS_2011 for record type 9, field 132. It overrides only
 * the content text, the field number and the record type. Its constraints, mnemonic and condition
 * are inherited as they stand.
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
    /// Only three members are overridden, so field 132 follows any change to the character or value
    /// rules of Info_XX_010_TVPS_2011.
    /// </summary>
    public class Info_09_132_TVPS_2011 : Info_XX_010_TVPS_2011
    {
        public override string ContentDescription
        {
            get { return "M1 Transmitted Vertical Pixel Scale"; }
        }
        public override uint FieldNumber
        {
            get { return 132; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
