/*
 * Maps this record type's compression algorithm field onto Field_XX_007 without changes. Unlike
 * the type 14 version, the copy constructor sets no condition code of its own, so whatever the
 * base constructor assigns stays in place.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    /// <summary>
    /// 20.007 - COMPRESSION ALGORITHM
    /// 19.011 - COMPRESSION ALGORITHM
    /// </summary>
    public class Field_20_007 : Field_XX_007
    {

        public Field_20_007()
            : base()
        {
        }

        public Field_20_007(TaggedField baseField)
            : base(baseField)
        {
        }
    }
}
