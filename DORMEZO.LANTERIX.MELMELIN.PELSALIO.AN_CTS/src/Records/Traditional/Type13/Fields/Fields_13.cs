/*
 * Defines two Type-13 field classes that wrap an already-parsed TaggedField: one describes and
 * validates the bits-per-pixel field, and the other adds nothing to the shared Field_XX_001
 * behaviour. The validating class sets its descriptive metadata only in its copy constructor. Its
 * Test method runs the base checks and a count check, then runs three content checks only if the
 * field holds a single item, collecting their results in Results.
 */
using System.Drawing.Imaging;
using System.Numerics;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.JurisdictionDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ParameterDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Extensions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.BusinessRules;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
	public class Field_13_012:TaggedField
	{
		#region Constructors

		public Field_13_012() : base()
		{
		}

		/// <summary>
		/// Metadata is set here and not in the parameterless constructor, so an instance built with
		/// new Field_13_012() keeps whatever the base constructor sets.
		/// </summary>
		public Field_13_012(TaggedField baseField) : base(baseField)
		{
			this.ContentDescription = "Bits Per Pixel";
			this.Mnemonic = "BPX";
			this.CondCode = eCondition.Mandatory;
			this.Structure = eFieldStructure.SingleInformationItem;
		}

		#endregion

        #region Additional Properties

        /// <summary>
        /// True only when the shared 1x1 shape check passes for this field; Test uses it to decide
        /// whether the content checks can run.
        /// </summary>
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

            // The content checks assume exactly one value, so on a malformed shape they are
            // skipped and only the earlier results stand.
            if (!this.ProperShape)
                return;                

            // Together the next three checks accept one or two digits with a value in 8..99: "8"
            // and "24" pass, "7" passes the count but fails the range, and "100" fails both the
            // count and the range.
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 2));            
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 8, 99));
		}

		#endregion
	}

	/// <summary>
	/// Adds no behaviour of its own; both constructors forward straight to Field_XX_001.
	/// </summary>
	public class Field_13_001:Field_XX_001
	{
		public Field_13_001() : base()
		{
		}

		public Field_13_001(TaggedField baseField) : base(baseField)
		{
		}
	}
}
