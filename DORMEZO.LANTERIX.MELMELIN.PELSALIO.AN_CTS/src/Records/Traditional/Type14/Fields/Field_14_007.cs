/*
 * Gives this record type's compression algorithm field the shared behaviour of Field_XX_007 and
 * changes only its condition code. The parameterless constructor leaves the base defaults as they
 * are. The copy constructor runs the base copy and then marks the field as dependent.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /// <summary>
    /// 14.007 - COMPRESSION ALGORITHM
    /// 19.011 - COMPRESSION ALGORITHM
    /// </summary>
    public class Field_14_007 : Field_XX_007
    {

        public Field_14_007()
            : base()
        {
        }

        public Field_14_007(TaggedField baseField)
            : base(baseField)
        {
            // This is set after base(baseField) has run, so it replaces any condition code the
            // base constructor assigned.
            CondCode = eCondition.Dependent;
        }
    }
}
