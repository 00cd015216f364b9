/*
 * Adapts the shared DATA description to record type 10, changes its condition to Mandatory and
 * fixes the content description text. Only the parameterless base constructor runs, so record type
 * and description come from these overrides rather than constructor arguments. Mnemonic, field
 * number and the character and value rules are whatever the base reports.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_999_DATA_2011 : FieldDescriptions.Common.Info_XX_999_DATA_2011
    {
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Body Part Image"; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }

        public Info_10_999_DATA_2011()
            : base()
        {
        }
    }
}
