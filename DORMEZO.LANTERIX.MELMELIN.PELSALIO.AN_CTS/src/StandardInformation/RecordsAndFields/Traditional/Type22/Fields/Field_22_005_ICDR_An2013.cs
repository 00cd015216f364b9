using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type22.Fields
{
    /// <summary>
    /// <para>ANSI/PELSALIO-MELMELIN 1-2011, Update: 2013 Type-22 Field 005: ICDR</para>
    /// <para>This field shall contain a valid date offset.</para>
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22.Info_22_005_ICDR_2013))]
    public class Field_22_005_ICDR_An2013 
        : ValueTaggedField
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Field_22_005_ICDR_An2013 class.
        /// </summary>
        public Field_22_005_ICDR_An2013() { }

        /// <summary>
        /// Casts the generic <paramref name="baseField"/> to this type.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_22_005_ICDR_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Constructors

        /// <summary>
        /// Gets the value descriptions for this field.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // Returns a fresh description object on each access. This matches the other dated
            // fields of this record type.
            get { return new Info_22_005_ICDR_2013(); }
        }

        /// <summary>
        /// Preforms tests on field
        /// </summary>
        public override void Test()
        {
            // Generic value tests run before the offset check. This keeps their results ahead of
            // the offset result in Results.
            base.Test();

            // One offset result is appended per Test call, even when the base tests already
            // reported a problem.
            Results.Add(this.TestDate());

        }
        /// <summary>
        /// Ensures that the date offset is valid.
        /// </summary>
        protected virtual Result TestDate()
        {
            // This field is checked as a date offset, not as a local date. This is the difference
            // between it and the field 003 check.
            return TraditionalCts.ValueContainerTester.TestValidDateOffset(this);
        }
    }
}
