/*
 * Defines two Type-14 field classes built from a parsed TaggedField. Field_14_017 sets optional
 * single-item metadata, and its Test runs the base and count checks before gating three content
 * checks on a 1x1 shape. Field_14_006 reuses Field_XX_006 but marks the field as dependent.
 */
using System.Numerics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Version;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.JurisdictionDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ParameterDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
	public class Field_14_017:TaggedField
	{
		#region Constructors

		public Field_14_017() : base()
		{
		}

		/// <summary>
		/// Only this constructor sets the metadata; instances made through the parameterless one
		/// keep the base defaults.
		/// </summary>
		public Field_14_017(TaggedField baseField) : base(baseField)
		{
			this.ContentDescription = "Scanned Vertical Pixel Scale";
			this.Mnemonic = "SVPS";
			this.CondCode = eCondition.Optional;
			this.Structure = eFieldStructure.SingleInformationItem;
		}

		#endregion

        #region Additional Properties

        public override bool ProperShape
        {
            get
            {
                return(FieldLevelTests.ProperShape_Is1x1(this));
            }
        }

        #endregion        

		#region Virtual Methods

		public override void Test()
		{
			base.Test();

			FieldLevelTests.SingleInfoItemFieldCounts(this);
			
			// A field that is not a single value skips the content checks entirely.
			if(!this.ProperShape)
				return;

			// Accepts one to five numeric digits with a value in 1..99999: "1" and "99999" pass,
			// "0" passes type and count but fails the range, and "100000" fails both the count and
			// the range.
			Results.Add(FieldLevelTests.CharType(this,eCharType.Numeric));
			Results.Add(FieldLevelTests.CharCountRange(this,1,5));
			Results.Add(FieldLevelTests.ValueInclusiveRange(this,1,99999));
		}

		#endregion
	}

	public class Field_14_006:Field_XX_006
	{
		public Field_14_006() : base()
		{
		}

		public Field_14_006(TaggedField baseField) : base(baseField)
		{
			// Runs after the Field_XX_006 constructor, so it replaces whatever condition code the
			// base set with Dependent.
			this.CondCode = eCondition.Dependent;
		}
	}
}
