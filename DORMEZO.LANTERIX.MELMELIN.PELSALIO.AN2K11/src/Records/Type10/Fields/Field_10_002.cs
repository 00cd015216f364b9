/*
 * Takes all of its behaviour from the shared Field_XX_002 class and adds only the two
 * constructors.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields {

	public class Field_10_002 : Field_XX_002 {

		public Field_10_002() : base() { }

		public Field_10_002(Field baseField) : base(baseField) { }

	}
}
