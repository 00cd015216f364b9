/*
 * Binds field 20.902 to the shared Field_XX_902_ANN_An2011 class; both constructors only forward
 * to the base, so all field behaviour is inherited.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    #region Fields

    public class Field_20_902 : Field_XX_902_ANN_An2011
    {
        #region Constructors
		public Field_20_902() : base() { }
        public Field_20_902(TaggedField baseField) : base(baseField) { }
        #endregion
    }

    #endregion
}
