/*
 * Narrows a record-length field description inherited from Info_XX_001_LEN_2011 by replacing only
 * its character format and value range. Every other property comes from that base class.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_001_LEN_2013 : Info_XX_001_LEN_2011
    {
        public Info_XX_001_LEN_2013() {}

        public Info_XX_001_LEN_2013(UInt32 recordType) : base(recordType) {}

        /// <summary>
        /// Each read builds a new constraint that allows between 4 and 8 numeric characters.
        /// </summary>
        public override CharacterConstraints CharFormat => new CharacterConstraints(4, 8, new Numeric());

        /// <summary>
        /// The range and the lengths agree: 1000 is the smallest four-digit value and 99999999 the
        /// largest eight-digit one.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1000", "99999999"));
    }
}
