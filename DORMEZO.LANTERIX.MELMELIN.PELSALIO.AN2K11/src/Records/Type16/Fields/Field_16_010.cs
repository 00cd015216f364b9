/*
 * Only names this field and gives it an Unknown condition. No structure, shape or Test override is
 * set, so the base class behaviour applies.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
	public class Field_16_010 : Field
	{
		public Field_16_010()
		{
		}

		public Field_16_010(Field baseField) : base(baseField)
		{
			Name = "Transmitted Vertical Pixel Scale";
			Abbreviation = "TVPS";
			Condition = eCondition.Unknown;
		}
	}
}
