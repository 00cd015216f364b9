/*
 * Attaches field 14.902 to the shared Field_XX_902_ANN_An2011 class; both constructors only
 * forward to the base, so all parsing and tests come from it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    #region Fields
    
    public class Field_14_902 : Field_XX_902_ANN_An2011
    {
        #region Constructors
		public Field_14_902() : base() { }
        public Field_14_902(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {

        }
        #endregion
    }

    #endregion
}
