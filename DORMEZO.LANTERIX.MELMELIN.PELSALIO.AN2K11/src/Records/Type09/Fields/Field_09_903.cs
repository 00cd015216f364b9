/*
 * Takes all of its behaviour from the shared Field_XX_903 class and adds only the two
 * constructors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields {

	public class Field_09_903 : Field_XX_903 {

		public Field_09_903() : base() { }

		public Field_09_903(Field baseField) : base(baseField) { }

	}
}
