/*
 * Models the 2011 image transform field (ITX) as a tagged field whose sub-fields hold repeating
 * single values. The constructor copies the raw field through the base class, sets fixed metadata,
 * then calls RefineSubFields. That method replaces every sub-field with a ValueSubField built by
 * the virtual GetItx, so a subclass can supply a newer description. Test runs the base checks and
 * records a 1-to-18 sub-field count check. It runs each value sub-field's own test only when
 * ProperShape holds.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    /// <summary>
    /// Registers the description type that each sub-field carries, so XML serialization of this
    /// field knows about it.
    /// </summary>
    [XmlInclude(typeof(Info_10_044_ITX_2011))]
    public class Field_10_044_An2011 : TaggedField
    {
        #region Default Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Field_10_044_An2011()
        {
        }
        #endregion

        #region Constructor based upon base clasee

        /// <summary>
        /// Constructor based upon base class.
        /// </summary>
        /// <param name="baseField">Base field type (must be 2011).</param>
        public Field_10_044_An2011(TaggedField baseField)
            : base(baseField)
        {
            // These assignments run after the base copy, so they overwrite whatever the copied
            // field carried.
            ContentDescription = "Image Transform";
            Mnemonic = "ITX";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
            // RefineSubFields and GetItx are virtual and called from this constructor. A subclass
            // override therefore runs before the subclass constructor body, which is how the 2013
            // subclass swaps in its description.
            RefineSubFields();
        }
        #endregion

        #region Method - ProperShape
        /// <summary>
        /// IC rules 10.44 proper shape field.
        /// </summary>
        /// <returns>True if the field is a proper shape.</returns>
        public override bool ProperShape
        {
            get
            {
                // Uses the same 1 and 18 bounds as the count check in Test. Keep the two in step
                // when changing either.
                return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 18);
            }
        }
        #endregion

        #region Method - RefineSubFields
        public virtual void RefineSubFields()
        {
            // Replaces entries in place by index, so list length and order are unchanged. x is
            // passed as the sub-field's zero-based position; for example, the third sub-field gets
            // 2.
            for (int x = 0; x < SubFields.Count; x++)
                SubFields[x] = GetItx(SubFields[x], (uint)x);
        }
        #endregion

        #region Method - Test
        /// <summary>
        /// Standard field test.
        /// </summary>
        public override void Test()
        {
            base.Test();  // This will call the field Test() method(s) for any repeating sub-fields.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 18));
            // On a badly shaped field the per-value tests are skipped, but the count result above
            // is still recorded.
            if (!ProperShape) return;

            // Only entries that are ValueSubField are tested. Any other entries in the list are
            // passed over.
            foreach (ValueSubField vsf in SubFields.Where(sf => sf is ValueSubField))
                vsf.Test();
        }
        #endregion

        #region Method - GetItx(sf,i,f)
        /// <summary>
        /// Hook that chooses the description. i is the zero-based position supplied by
        /// RefineSubFields.
        /// </summary>
        protected virtual ValueSubField GetItx(ISubField sf, uint i)
        {
            return new ValueSubField(sf, i, new Info_10_044_ITX_2011());
        }
        #endregion Method - GetItx(sf,i,f)
    }
}
