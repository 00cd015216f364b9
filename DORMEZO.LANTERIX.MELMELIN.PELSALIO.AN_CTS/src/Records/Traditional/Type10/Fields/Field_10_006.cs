/*
 * Declares the Type-10 variant of common field 006 with nothing of its own; both constructors
 * forward to Field_XX_006, which defines any description and tests.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_006 : Field_XX_006
    {
        #region Constructors

        public Field_10_006() : base()
        {
        }

        public Field_10_006(TaggedField baseField) : base(baseField)
        {
        }
        #endregion
    }
}
