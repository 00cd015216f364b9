/*
 * Models a field of one to three repeated value subfields. Each is wrapped as a ValueSubField
 * carrying the LAF description and its own position as item index. The base-field constructor sets
 * metadata and wraps the subfields. Test runs the base test, records the subfield count range
 * result and, when the shape is proper, tests each wrapped subfield.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_10_019_LAF_2011))]
    public class Field_10_019_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it does no wrapping.
        /// </summary>
        public Field_10_019_An2011()
        {
        }

        public Field_10_019_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Lighting Artifacts";
            Mnemonic = "LAF";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;

            RefineSubFields();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(
                        this,
                        1,
                        3);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces each subfield in place, so three subfields get item indexes 0, 1 and 2. Test
        /// does not call this method; it tests only the subfields that are already wrapped.
        /// </summary>
        public virtual void RefineSubFields()
        {
            for (int scIndex = 0; scIndex < SubFields.Count; scIndex++)
            {
                // T10.019.001 – LAF – Lighting Artifacts
                SubFields[scIndex] = new ValueSubField(
                        baseSubField: SubFields[scIndex],
                        itemIndex: (uint)scIndex,
                        valueDescriptions: new Info_10_019_LAF_2011());
            }
        }

        #endregion

        #region Testing

        public override void Test()
        {
            base.Test();

            #region SubField Count

            // Added before the shape check, so an out-of-range count is recorded even when the
            // subfield tests are skipped.
            Results.Add(
                FieldLevelTester.SubFieldCountRange(
                    this,
                    1,
                    3));

            #endregion

            #region Shape: Proper

            if (!ProperShape)
            {
                return;
            }

            #endregion

            #region Loop ValueSubFields

            // The Where filter stops the foreach cast to ValueSubField from throwing on any
            // subfield that was never wrapped.
            foreach (
                ValueSubField valueSf in SubFields.Where(sf => sf is ValueSubField)
                )
            {
                valueSf.Test();
            }

            #endregion
        }

        #endregion
    }
}
