/*
 * Defines the FGP field in two editions. The 2011 class turns each raw subfield into a
 * ValueSubField that carries a 2011 value description, and the 2013 class changes only that
 * description. Refinement happens once, in the copying constructor. Test runs the base checks,
 * records whether there is exactly one subfield, and tests each value subfield only when
 * ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;
using System.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_013_FGP_2011))]
    public class Field_14_013_An2011 : TaggedField
    {
        #region Public Constructors - (0, 1, 3)

        /// <summary>
        /// Sets no metadata and wraps no subfields, unlike the copying constructor.
        /// </summary>
        public Field_14_013_An2011()
        {
        }

        public Field_14_013_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Friction Ridge Generalized Position";
            this.Mnemonic = "FGP";
            this.CondCode = eCondition.Dependent;
            this.Structure = eFieldStructure.SubFieldsRepeatingValues;

            // Called last, after the metadata is set. Because the method is virtual, a
            // Field_14_013_An2013 under construction runs its own override here and gets 2013
            // descriptions.
            this.RefineSubFields();
        }

        #endregion Public Constructors - (0, 1, 3)

        #region Public Properties

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 1);
            }
        }

        #endregion Public Properties

        #region Public Instance Methods - (5, 0, 16)

        public virtual void RefineSubFields()
        {
            for (int i = 0; i < this.SubFields.Count; ++i)
            {
                // Each subfield is replaced in place by a wrapper that is given its zero-based
                // position, so the second subfield gets index 1. An empty subfield list leaves the
                // field unchanged.
                this.SubFields[i] = new ValueSubField(this.SubFields[i], (uint)i,
                    new Info_14_013_FGP_2011());
            }
        }

        public override void Test()
        {
            base.Test();

            // The count result is recorded before the shape gate, so a wrong count is still
            // reported when the per-value tests are skipped.
            this.Results.Add(FieldLevelTester.SubFieldCountEquals(this, 1));

            if (!this.ProperShape) return;

            // The type filter skips any subfield that was never wrapped, such as one left by the
            // parameterless constructor.
            foreach (ValueSubField vsf in this.SubFields.Where(sf => sf is ValueSubField)) vsf.Test();
        }

        #endregion Public Instance Methods - (5, 0, 16)
    }

    [XmlInclude(typeof(Info_14_013_FGP_2013))]
    public class Field_14_013_An2013 : Field_14_013_An2011
    {
        #region Public Constructors - (0, 1, 0)

        public Field_14_013_An2013()
        {
        }

        public Field_14_013_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Public Constructors - (0, 1, 0)

        #region Public Instance Methods - (0, 0, 1)

        /// <summary>
        /// Runs the same loop as the base and differs only in the 2013 description attached to each
        /// value.
        /// </summary>
        public override void RefineSubFields()
        {
            for (int i = 0; i < this.SubFields.Count; ++i)
            {
                this.SubFields[i] = new ValueSubField(this.SubFields[i], (uint)i,
                    new Info_14_013_FGP_2013());
            }
        }

        #endregion Public Instance Methods - (0, 0, 1)
    }
}
