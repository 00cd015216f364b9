/*
 * Specializes the common field 005 for Type-21 records. It supplies one shared Type-21 value
 * description for the mnemonic, the content text and the ValueDescriptions property. The An2013
 * subclass keeps all of this and replaces only the date test, routing it to the shared
 * value-container tester's local date-estimate check.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21.Fields
{
    [XmlInclude(typeof(Info_21_005_ACD_2011))]
    public class Field_21_005_An2011 : RecordsAndFields.Traditional.Common.Fields.Field_XX_005_An2011
    {
        #region Constructors

        public Field_21_005_An2011() : base() { }

        /// <summary>
        /// The mnemonic and content description come from the static Descriptions, which is already
        /// set when any instance is built.
        /// </summary>
        public Field_21_005_An2011(TaggedField baseField) : base(baseField, Descriptions.Mnemonic, Descriptions.ContentDescription) { }
        #endregion //Constructors

        #region Properties

        public override ValueDescriptions ValueDescriptions
        {
            // The class name is written out, so subclasses that do not override this property
            // report the same Type-21 description.
            get { return Field_21_005_An2011.Descriptions; }
        }

        #endregion //Properties

        #region Test Methods


        #endregion

        #region Parse Methods

        #endregion

        #region Private Attributes

        /// <summary>
        /// A single description instance is shared by all instances of both classes. Being
        /// protected, it is also reachable from subclasses.
        /// </summary>
        protected static ValueDescriptions Descriptions = new Info_21_005_ACD_2011();

        #endregion
    }

    public class Field_21_005_An2013 : Field_21_005_An2011
    {
        public Field_21_005_An2013() : base() { }

        public Field_21_005_An2013(TaggedField baseField) : base(baseField) { }

        /// <summary>
        /// Replaces the inherited date check with a local date-estimate check on this field.
        /// </summary>
        protected override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result TestDate()
        {
            return AN_CTS.Classes.Traditional.TraditionalCts.ValueContainerTester.TestValidLocalDateEstimate(this);
        }

    }
}
