/*
 * Specializes the shared PPC field for record type 14 in the 2013 edition by supplying a different
 * FVC value description. Everything else is inherited from Field_XX_015_PPC_An2011.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_015_FVC_2013))]
    public class Field_14_015_An2013 : Field_XX_015_PPC_An2011
    {
        #region Public Constructors - (0, 1, 0)

        public Field_14_015_An2013()
        {
        }

        public Field_14_015_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Public Constructors - (0, 1, 0)

        #region Protected Instance Methods - (0, 1, 0)

        /// <summary>
        /// Returning the type-14 2013 description is this class's only change. The base class
        /// decides where the result of GetFvc is applied.
        /// </summary>
        protected override StandardInformation.ValueDescriptions.ValueDescriptions
            GetFvc()
        {
            return new Info_14_015_FVC_2013();
        }

        #endregion Protected Instance Methods - (0, 1, 0)
    }
}
