/*
 * Replaces only CharFormat of Info_XX_YYY_ICDR_2013, so every other detail of the field comes from
 * that base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
    public class Info_XX_YYY_ICDR_Niem_2013 : Info_XX_YYY_ICDR_2013
    {
        public Info_XX_YYY_ICDR_Niem_2013()
		{
		}

		/// <summary>
		/// Sets the record type and field number through members inherited from the base; the
		/// parameterless constructor leaves them untouched.
		/// </summary>
		public Info_XX_YYY_ICDR_Niem_2013(uint recordType, uint fieldNum)
		{
			RecType = recordType;
			FieldNum = fieldNum;
		}

		public override CharacterConstraints CharFormat
		{
			// Passes null in the second position, where the other descriptions in this document
			// pass a number.
			get { return new CharacterConstraints(3, null, new Alphanumeric_An2K13()); }
		}
    }
}
