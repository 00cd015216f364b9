/*
 * Turns each subfield of a subject-facial-description field into an indexed value subfield, and
 * checks the count. The copy constructor sets the metadata and calls the virtual RefineSubfields.
 * Because a virtual call inside a C# constructor dispatches to the most derived override, the
 * An2013 subclass gets its 2013 descriptions without a constructor body. Test records a
 * one-to-fifty subfield-count result and, when the shape holds, tests every value subfield.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    // ReSharper disable ClassNeverInstantiated.Global
    // ReSharper disable InconsistentNaming
    [XmlInclude(typeof(Info_10_026_SXS_2011))]
    [XmlInclude(typeof(ValueSubField))]
    // ReSharper restore InconsistentNaming
    // ReSharper restore ClassNeverInstantiated.Global
    public class Field_10_026_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XmlSerializer; subfields are not refined.
        /// </summary>
        public Field_10_026_An2011()
        {
        }

        public Field_10_026_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Subject Facial Description";
            Mnemonic = "SXS";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            // This virtual call happens inside the base constructor, so an override must not
            // depend on state that only a derived constructor sets.
            RefineSubfields();
        }

        #endregion

        public override bool ProperShape
        {
            get { return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 50); }
        }

        /// <summary>
        /// Does nothing unless the shape holds, so a badly shaped field keeps its plain subfields.
        /// Otherwise each subfield is replaced by a ValueSubField that carries its position: three
        /// subfields get indices 0, 1 and 2.
        /// </summary>
        protected virtual void RefineSubfields()
        {
            if (!ProperShape)
                return;

            for (int i = 0; i < SubFields.Count; i++)
            {
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_10_026_SXS_2011());
            }
        }

        public override void Test()
        {
            base.Test();

            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 50));

            // The Where filter keeps only subfields that were wrapped, and the cast in the foreach
            // is valid for each element it yields.
            if (!ProperShape)
                return;

            foreach (ValueSubField vsf in SubFields.Where(sf => sf is ValueSubField))
            {
                vsf.Test();
            }
        }
    }

    // ReSharper disable InconsistentNaming
    // ReSharper disable ClassNeverInstantiated.Global
    [XmlInclude(typeof(ValueSubField))]
    [XmlInclude(typeof(Info_10_026_SXS_2013))]
    // ReSharper restore ClassNeverInstantiated.Global
    // ReSharper restore InconsistentNaming
    public class Field_10_026_An2013 : Field_10_026_An2011
    {
        #region Constructors

        public Field_10_026_An2013()
        {
        }

        public Field_10_026_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion


        /// <summary>
        /// Same guard and indexing as the 2011 version; only the description type, SXS_2013,
        /// differs.
        /// </summary>
        protected override void RefineSubfields()
        {
            if (!ProperShape)
                return;

            for (int i = 0; i < SubFields.Count; i++)
            {
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_10_026_SXS_2013());
            }
        }
    }
}
