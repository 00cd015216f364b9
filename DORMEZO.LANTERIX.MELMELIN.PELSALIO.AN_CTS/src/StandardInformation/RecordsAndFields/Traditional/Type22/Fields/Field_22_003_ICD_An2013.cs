using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type22.Fields
{
    /// <summary>
    /// <para>ANSI/PELSALIO-MELMELIN 1-2013 Type-22 Field 003: ICD</para>
    /// <para>This field shall contain a valid local date.</para>
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22.Info_22_003_ICD_2013))]
    public class Field_22_003_ICD_An2013 
        : ValueTaggedField
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Field_22_003_ICD_An2013 class.
        /// </summary>
        public Field_22_003_ICD_An2013() { }

        /// <summary>
        /// Casts the generic <paramref name="baseField"/> to this type.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_22_003_ICD_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Constructors

        /// <summary>
        /// Gets the value descriptions for this field.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // A new description object is built on every read. Callers get a fresh instance each
            // time, so nothing cached is shared between fields.
            get { return new Info_22_003_ICD_2013(); }
        }

        /// <summary>
        /// Preforms tests on field
        /// </summary>
        public override void Test()
        {
            // Base tests run first. The date check result is then appended after them to the same
            // Results collection.
            base.Test();

            // Exactly one date result is added per Test call. Calling Test twice adds the date
            // result twice.
            Results.Add(this.TestDate());

        }

        /// <summary>
        /// Ensures valid date
        /// </summary>
        protected virtual Result TestDate()
        {
            // The empty string is passed as the second argument to the local-date check. The check
            // looks only at this field's value.
            return TraditionalCts.ValueContainerTester.TestValidLocalDate(this, "");
        }
    }
}
