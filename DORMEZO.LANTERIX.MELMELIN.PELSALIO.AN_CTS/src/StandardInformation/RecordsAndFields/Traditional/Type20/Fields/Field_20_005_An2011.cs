/*
 * Gives field 5 of a Type20 record its own value description. The 2011 class passes that
 * description's mnemonic and content text to the shared field-5 base and returns it from
 * ValueDescriptions. The 2013 subclass keeps all of this and replaces only the date test.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20.Fields
{
    [XmlInclude(typeof(Info_20_005_SRD_2011))]
    public class Field_20_005_An2011 : Field_XX_005_An2011
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer uses this parameterless constructor when it deserializes the field.
        /// </summary>
        public Field_20_005_An2011()
        {
        }

        public Field_20_005_An2011(TaggedField baseField)
            : base(baseField, Descriptions.Mnemonic, Descriptions.ContentDescription)
        {
        }

        #endregion

        #region Static fields

        /// <summary>
        /// This is one static instance shared by every field-5 object of this type. Static
        /// initializers run before the first instance constructor, so Descriptions is already set
        /// when the constructor reads its Mnemonic and ContentDescription for the base call.
        /// </summary>
        protected static ValueDescriptions Descriptions = new Info_20_005_SRD_2011();

        #endregion

        #region Overrides of Field_XX_005

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return Descriptions;
            }
        }

        #endregion
    }

    public class Field_20_005_An2013 : Field_20_005_An2011
    {
        public Field_20_005_An2013()
        {
        }

        public Field_20_005_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #region Overridden Methods

        /// <summary>
        /// Delegates the date check to the shared value-container tester's local-date-estimate test
        /// and returns its Result unchanged.
        /// </summary>
        protected override Result TestDate()
        {
            return TraditionalCts.ValueContainerTester.TestValidLocalDateEstimate(this);
        }

        #endregion
    }
}
