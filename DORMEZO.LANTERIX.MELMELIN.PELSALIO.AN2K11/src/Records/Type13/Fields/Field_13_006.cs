/*
 * Type-13 form of the shared 006 field. It adds nothing, so a Field_13_006 built from a parsed
 * field gets all its setup and checks from Field_XX_006.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields {
    public class Field_13_006 : Field_XX_006 {

        public Field_13_006() {
        }

        public Field_13_006(Field baseField)
            : base(baseField) {
        }

    }

}
