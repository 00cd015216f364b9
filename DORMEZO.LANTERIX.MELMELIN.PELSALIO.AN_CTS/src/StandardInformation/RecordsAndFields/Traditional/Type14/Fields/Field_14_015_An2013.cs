/*
 * Reuses the shared handling of field 015 from the common base class and changes only the value
 * descriptor that GetFvc supplies.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_015_FVC_2013))]
    public class Field_14_015_An2013 : Common.Fields.Field_XX_015_PPC_An2011
    {
        #region Constructors

        public Field_14_015_An2013() { }

        public Field_14_015_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Constructors

        #region Helper Methods

        #region Common

        /// <summary>
        /// Each call returns a new descriptor instance; when and how it is used is decided by the
        /// base class.
        /// </summary>
        protected override ValueDescriptions GetFvc()
        {
            return new Info_14_015_FVC_2013();
        }

        #endregion Common

        #endregion Helper Methods
    }
}
