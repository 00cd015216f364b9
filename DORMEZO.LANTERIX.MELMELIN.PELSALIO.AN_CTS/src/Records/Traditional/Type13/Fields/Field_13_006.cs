/*
 * Maps field 13.006 onto the common Field_XX_006 class; the data constructor's body is empty, so
 * all setup and testing is inherited.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    #region Fields

    public class Field_13_006 : Field_XX_006
    {
        #region Constructors
		public Field_13_006() : base() { }
        public Field_13_006(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {

        }
        #endregion
    }

    #endregion
}
