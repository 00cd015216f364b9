/*
 * Describes a mandatory numeric field of record type 14, field 22, that holds an image quality
 * score. The character rule allows up to three digits. The value rule joins a small range with two
 * high codes. Both rules are built as new objects each time their getters are read, and the other
 * members return fixed values.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14
{
    public class Info_14_022_IQS_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // One to three Numeric characters, which is the length needed by the largest
                // listed codes, 254 and 255.
                return new CharacterConstraints((uint) 1, (uint) 3, new Numeric());
            }//get
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                var values = ListUtilities.GetStringListFromRange(1, 5);
				// 254 and 255 are added singly after the low range, so a score such as 100 fits
				// the three-digit limit but is still not in the list.
				values.Add("254");
				values.Add("255");

                // PositiveInteger together with a range starting at 1 means no listed score is
                // zero.
                return new ValueConstraints(eValueType.PositiveInteger, new MemberOf(values));
            }//get
        }

        public override string Mnemonic
        {
            get { return "IQS"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "PELSALIO Image Quality Score"; }
        }

        public override uint FieldNumber
        {
            get { return 22; }
        }

        public override uint RecordType
        {
            get { return 14; }
        }
    }
}
