/*
 * Specializes the shared ICDR description for record type 10, field 34, by overriding RecordType
 * and FieldNumber with constants. The parameterless base constructor leaves the stored numbers at
 * zero, but both getters that would return them are overridden here, so zero is never reported.
 * Length, characters, value test and Optional condition are inherited.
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
    public class Info_10_034_ICDR_2013 : FieldDescriptions.Common.Info_XX_YYY_ICDR_2013
    {
        public override uint RecordType
        {
            get { return 10; }
        }

        public override uint FieldNumber
        {
            get { return 34; }
        }

        public Info_10_034_ICDR_2013()
            : base()
        {
        }
    }
}
