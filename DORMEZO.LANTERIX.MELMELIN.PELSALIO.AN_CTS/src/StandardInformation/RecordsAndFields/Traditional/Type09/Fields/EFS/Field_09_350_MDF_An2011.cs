/*
 * Three Type-9 field classes turn a parsed generic tagged field into a typed one and check it.
 * Each copying constructor copies the parsed field and sets its description, mnemonic, structure
 * and optional status. It then swaps the raw information items or subfields for versions that
 * carry a value description. Each Test runs the base and size checks first, stops if the field's
 * shape is wrong, and only then tests contents. The 350 field also adds checks per subfield that
 * tie the presence of items 3 to 7 to the value of item 2. The 2013 LPM subclass changes only the
 * value description, through a virtual refinement method that the base constructor calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

using ConditionalTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ConditionalTests;
using CondValueTest = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals.CondValueTest;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
	/// <summary>
	/// XmlSerializer cannot find derived types through a base-typed member, so each concrete info
	/// type that the refinement below can produce is listed here.
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_350_ESN_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_350_EGN_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(InfoItem_09_350_EMT_An2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_350_NTS_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_350_EAF_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_350_FME_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_350_FAV_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_350_FAL_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(InfoItem_09_350_FIE_An2011))]
	public class Field_09_350_MDF_An2011 : TaggedField
	{
		/// <summary>
		/// Sets no metadata and refines nothing. XmlSerializer needs a public parameterless
		/// constructor on the types it handles.
		/// </summary>
		public Field_09_350_MDF_An2011()
			: base()
		{
		}

		/// <summary>
		/// The refinement must run after base(baseField), because it reads the subfields and items
		/// copied from the parsed field.
		/// </summary>
		public Field_09_350_MDF_An2011(TaggedField baseField)
			: base(baseField)
		{
			base.ContentDescription = "EFS Method of Feature Detection";
			base.Mnemonic = "MFD";
			base.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			base.CondCode = eCondition.Optional;

			RefineInfoItems();
		}

		public override bool ProperShape
		{
			get
			{
				// Requires 1 to 99 subfields, each with exactly nine items. For example, three
				// subfields holding 9, 9 and 8 items fail the check, so content and conditional
				// tests are skipped.
				return ((SubFields.Count >= 1 && SubFields.Count <= 99) && SubFields.ToList().All(sf => sf.InformationItems.Count == 9));
			}
		}

		/// <summary>
		/// The order matters: shape and count checks run on any input, while TestInfoItems and the
		/// conditional tests read items by fixed index and run only once ProperShape guarantees
		/// nine items per subfield.
		/// </summary>
		public override void Test()
		{
			// Shape

			base.Test();

			// Size Tests

			Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 99));

			// Note: Minimum SubField Information Items

			SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 9, new List<uint> { 3, 4, 5, 6, 7, 8, 9 }, 0);

			// Short-Circuit

			if (!ProperShape)
				return;

			// Contents

			base.TestInfoItems();

			// Runs last, after the per-item content results have been added.
			AddTest_DependentOnFme();
		}

		/// <summary>
		/// A foreach gives no position, so ss_rptd_idx counts subfields in the same order as
		/// SubFields.ToList(). Subfield n is tested by index n, so the counter must increase
		/// exactly once per loop.
		/// </summary>
		protected void AddTest_DependentOnFme()
		{
			string fav_test_name = TestNameFormat("Conditional-FAV-FME");
			string fal_test_name = TestNameFormat("Conditional-FAL-FME");
			string esn_test_name = TestNameFormat("Conditional-ESN-FME");
			string egn_test_name = TestNameFormat("Conditional-EGN-FME");
			string eaf_test_name = TestNameFormat("Conditional-EAF-FME");

			// FAV and FAL if FME = MAN; ESN, EGN and EAF if FME = AUTO

			int ss_rptd_idx = 0;
			foreach (SubField ss in this.SubFields.ToList())
			{
				// The third argument is a zero-based item index: 2 to 6 select the third to
				// seventh items named in the label.
				CondInfoItemPresentByIdx fav_test = new CondInfoItemPresentByIdx(this, ss_rptd_idx, 2, "FAV");

				CondInfoItemPresentByIdx fal_test = new CondInfoItemPresentByIdx(this, ss_rptd_idx, 3, "FAL");

				CondInfoItemPresentByIdx esn_test =
					new CondInfoItemPresentByIdx(this, ss_rptd_idx, 4, "ESN");

				CondInfoItemPresentByIdx egn_test =
					new CondInfoItemPresentByIdx(this, ss_rptd_idx, 5, "EGN");

				CondInfoItemPresentByIdx eaf_test =
					new CondInfoItemPresentByIdx(this, ss_rptd_idx, 6, "EAF");

				// The second item, at index 1, is fetched once and shared by both value tests. For
				// a subfield whose second item reads "MAN", fme_equals_man is the test that
				// matches.
				InformationItem fme_item = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, ss_rptd_idx, 1);
				CondValueTest fme_equals_man
					= new CondValueTest(new Equals("MAN", true),
															 fme_item, this.RecordType, this.FieldNumber, "FME");
				CondValueTest fme_equals_auto
					= new CondValueTest(new Equals("AUTO", true),
															 fme_item, this.RecordType, this.FieldNumber, "FME");

				// Results go to each subfield's own Results, not the field's, so a failure is
				// reported against the subfield where it occurs.
				ss.Results.Add(ConditionalTests.TestIfThen(fav_test_name, fav_test, fme_equals_man));

				ss.Results.Add(ConditionalTests.TestIfThen(fal_test_name, fal_test, fme_equals_man));

				ss.Results.Add(ConditionalTests.TestIfThen(esn_test_name, esn_test, fme_equals_auto));

				ss.Results.Add(ConditionalTests.TestIfThen(egn_test_name, egn_test, fme_equals_auto));

				ss.Results.Add(ConditionalTests.TestIfThen(eaf_test_name, eaf_test, fme_equals_auto));

				ss_rptd_idx++;
			}
		}

		/// <summary>
		/// Each of the nine positions is replaced only when InfoItemTagPresent reports it. Any
		/// other item stays as parsed. Positions 0 and 7 use dedicated item classes; the rest wrap
		/// the parsed item in an InformationItem with a value description. Writing to
		/// ss.InformationItems changes the subfield itself, and ToList only fixes which subfields
		/// the loop visits.
		/// </summary>
		private void RefineInfoItems()
		{
			foreach (SubField ss in this.SubFields.ToList())
			{
				//1    FIE   Not repeatable    An..58  ANSI/PELSALIO-MELMELIN-1-2000  Y¹
				//35 / 9.350.001
				//EFS METHOD OF FEATURE DETECTION

				if (SubFieldUtilities.InfoItemTagPresent(ss, 0))
				{
					ss.InformationItems[0] = new InfoItem_09_350_FIE_An2011(ss.InformationItems[0]);
				}

				//2      FME   Not repeatable    An..3   MAN/AUTO      Y²
				//35 / 9.350.002
				//EFS METHOD OF FEATURE DETECTION

				if (SubFieldUtilities.InfoItemTagPresent(ss, 1))
				{
					ss.InformationItems[1] = new InformationItem(ss.InformationItems[1],
																											 new Info_09_350_FME_2011());
				}

				//3      FAV  Non-repeatable    An..3   D29 Nominal/D30      Y³
				//35 / 9.350.003
				//EFS FEATURE ANGLE VALUE

				if (SubFieldUtilities.InfoItemTagPresent(ss, 2))
				{
					ss.InformationItems[2] = new InformationItem(ss.InformationItems[2],
																											 new Info_09_350_FAV_2011());
				}


				//4      FAL   Non-repeatable    An..1   ANSI/PELSALIO-MELMELIN-1-2000                                Y³
				//35/9.350.004
				//EFS FEATURE ANGLE LOW

				if (SubFieldUtilities.InfoItemTagPresent(ss, 3))
				{
					ss.InformationItems[3] = new InformationItem(ss.InformationItems[3],
																											 new Info_09_350_FAL_2011());
				}


				//5      ESN   Non-repeatable    An..2   AN2K-CLR-029⁵      Y³
				//35 / 9.350.005
				//EFS EXTENDED SYSTEM NAME 2A

				if (SubFieldUtilities.InfoItemTagPresent(ss, 4))
				{
					ss.InformationItems[4] = new InformationItem(ss.InformationItems[4],
						
																											 new Info_09_350_ESN_2011());
				}


				//6      EGN   Non-repeatable    An..99  N/A                  Y³
				//35 / 9.350.006
				//EFS EXTENDED SYSTEM NAME 2B

				if (SubFieldUtilities.InfoItemTagPresent(ss, 5))
				{
					ss.InformationItems[5] = new InformationItem(ss.InformationItems[5],
																											 new Info_09_350_EGN_2011());
				}


				//7      EAF   Non-repeatable    An..1   ANSI/PELSALIO-MELMELIN-1-2000                                Y³
				//35 / 9.350.007
				//EFS EXTENDED AUTOTMATED FRAMEWORK

				if (SubFieldUtilities.InfoItemTagPresent(ss, 6))
				{
					ss.InformationItems[6] = new InformationItem(ss.InformationItems[6],
																											 new Info_09_350_EAF_2011());
				}


				//8      EMT   Non-repeatable    An..256 ANSI/PELSALIO-MELMELIN-1-2000

				if (SubFieldUtilities.InfoItemTagPresent(ss, 7))
				{
					ss.InformationItems[7] = new InfoItem_09_350_EMT_An2011(ss.InformationItems[7]);
				}

				//9      NTS   Non-repeatable    An..500 ANSI/PELSALIO-MELMELIN-1-2000     N        O
				//35 / 9.350.008

				if (SubFieldUtilities.InfoItemTagPresent(ss, 8))
				{
					ss.InformationItems[8] = new InformationItem(ss.InformationItems[8],
																											 new Info_09_350_NTS_2011());
				}
			}
		}
	}

	/// <summary>
	/// Unlike the 350 and 353 fields, this field holds plain values, one per subfield, not sets of
	/// information items.
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_352_LPM_2011))]
	public class Field_09_352_LPM_An2011 : TaggedField
	{
		public Field_09_352_LPM_An2011()
			: base()
		{
		}

		public Field_09_352_LPM_An2011(TaggedField baseField)
			: base(baseField)
		{
			base.ContentDescription = "EFS Latent Processing Method";
			base.Mnemonic = "LPM";
			base.CondCode = eCondition.Optional;

			// 352 ANSI/PELSALIO-MELMELIN-1-2000 Latent Processing Method (Revised 2013)

			// 352 ANSI/PELSALIO-MELMELIN-1-2012 Latent Processing Method (Revised 2013)

			base.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

			// This call is virtual. In a subclass the override runs here, before the subclass
			// constructor body.
			RefineSubFields();
		}

		public override bool ProperShape
		{
			get
			{
				// Shape is delegated. Per its arguments, it allows between 1 and 9 repeating
				// values.
				return FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 9);
			}
		}

		/// <summary>
		/// Wraps each subfield as a ValueSubField that carries its zero-based position as a uint
		/// and a fresh LPM description. For example, three subfields get positions 0, 1 and 2.
		/// </summary>
		public virtual void RefineSubFields()
		{
			// Refine Value SubFields

			for (int ss_idx = 0; ss_idx < this.SubFields.Count; ss_idx++)
				this.SubFields[ss_idx] = new ValueSubField(this.SubFields[ss_idx],
					(uint)ss_idx, new Info_09_352_LPM_2011());
		}

		/// <summary>
		/// Content tests go through each ValueSubField's own Test. The type filter skips any
		/// subfield that is not a ValueSubField, so those get no content tests.
		/// </summary>
		public override void Test()
		{
			// Shape

			base.Test();

			// Size Tests

			Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

			// Short-Circuit

			if (!ProperShape)
				return;

			// Contents

			foreach (ValueSubField ss in
				this.SubFields.Where(sf => sf is ValueSubField).Cast<ValueSubField>())
				ss.Test();
		}


	}

	/// <summary>
	/// Inherits shape, metadata and tests unchanged. Only the value description attached to each
	/// subfield differs.
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_352_LPM_2013))]
	public class Field_09_352_LPM_An2013 : Field_09_352_LPM_An2011
	{
		public Field_09_352_LPM_An2013()
			: base()
		{
		}

		public Field_09_352_LPM_An2013(TaggedField baseField)
			: base(baseField)
		{
		}

		/// <summary>
		/// Called from the base constructor before this class's constructor body runs. It therefore
		/// must not depend on state that this class sets up in its own constructor.
		/// </summary>
		public override void RefineSubFields()
		{
			// Refine Value SubFields

			for (int ss_idx = 0; ss_idx < this.SubFields.Count; ss_idx++)
				this.SubFields[ss_idx] = new ValueSubField(this.SubFields[ss_idx],
					(uint)ss_idx, new Info_09_352_LPM_2013());
		}
	}

	[System.Xml.Serialization.XmlInclude(typeof(Info_09_353_CXF_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_353_AAF_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(InfoItem_09_353_AMT_An2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_353_ACM_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_353_AAV_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_353_ALN_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_353_AFN_2011))]
	public class Field_09_353_EAA_An2011 : TaggedField
	{
		public Field_09_353_EAA_An2011()
			: base()
		{
		}

		/// <summary>
		/// Same construction order as the 350 field. The structure is set before RefineInfoItems
		/// walks the copied subfields.
		/// </summary>
		public Field_09_353_EAA_An2011(TaggedField baseField)
			: base(baseField)
		{
			base.ContentDescription = "EFS Examiner Analysis Assessment";
			base.Mnemonic = "EAA";
			base.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			base.CondCode = eCondition.Optional;

			RefineInfoItems();
		}

		public override bool ProperShape
		{
			get
			{
				// Accepts exactly one subfield with seven items. A second subfield, or a sixth or
				// eighth item, makes this false and skips the item content tests, although the
				// base tests still run.
				return (SubFields.Count == 1 && SubFields[0].InformationItems.Count == 7);
			}
		}

		public override void Test()
		{
			// Shape

			base.Test();

			// Note: Minimum SubField Information Items

			SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 7, new List<uint> { 6, 7 }, 0);

			// Short-Circuit

			if (!ProperShape)
				return;

			// Contents

			base.TestInfoItems();
		}

		/// <summary>
		/// Follows the same tag-present-then-replace pattern as the 350 field, over seven
		/// positions. Position 4 uses a dedicated item class; the others wrap the parsed item with
		/// a value description.
		/// </summary>
		private void RefineInfoItems()
		{
			foreach (SubField ss in this.SubFields.ToList())
			{
				//1      AAV   Not repeatable    An..14  ANSI/PELSALIO-MELMELIN-1-2000  N        Y¹/O²
				//35 / 9.353.001
				//EFS ASSESSED ACCURACY VALUE

				if (SubFieldUtilities.InfoItemTagPresent(ss, 0))
				{
					ss.InformationItems[0] = new InformationItem(ss.InformationItems[0],
																											 new Info_09_353_AAV_2011());
				}

				//2      ALN   Not repeatable    An..3   ANSI/PELSALIO-MELMELIN-1-2000 N        Y¹
				//35/9.353.002
				//EFS ASSESSED LATENT NAME

				if (SubFieldUtilities.InfoItemTagPresent(ss, 1))
				{
					ss.InformationItems[1] = new InformationItem(ss.InformationItems[1],
						
																											 new Info_09_353_ALN_2011());
				}

				//3      AFN   Not repeatable    An..3   AN2K-CLR-029⁵ N        Y¹
				//35/9.353.003
				//EFS ASSESSMENT FRAMEWORK NAME

				if (SubFieldUtilities.InfoItemTagPresent(ss, 2))
				{
					ss.InformationItems[2] = new InformationItem(ss.InformationItems[2],
						
																											 new Info_09_353_AFN_2011());
				}

				//4      AAF   Not repeatable    An..3   AN2K-CLR-029⁵ N        Y¹
				//35/9.353.004
				//EFS ASSESSMENT FRAMEWORK METHOD

				if (SubFieldUtilities.InfoItemTagPresent(ss, 3))
				{
					ss.InformationItems[3] = new InformationItem(ss.InformationItems[3],
						
																											 new Info_09_353_AAF_2011());
				}

				//5      AMT  Not repeatable    An...256        ANSI/PELSALIO-MELMELIN-1-2000 N        O

				if (SubFieldUtilities.InfoItemTagPresent(ss, 4))
				{
					ss.InformationItems[4] = new InfoItem_09_353_AMT_An2011(ss.InformationItems[4]);
				}

				//6      ACM  Not repeatable    an..999 ANSI/PELSALIO-MELMELIN-1-2000 N        O
				//35/9.353.006
				//EFS ASSESSOR COMMENT

				if (SubFieldUtilities.InfoItemTagPresent(ss, 5))
				{
					ss.InformationItems[5] = new InformationItem(ss.InformationItems[5],
						
						new Info_09_353_ACM_2011());
				}
				//7      CXF   Not repeatable    an...600        ANSI/PELSALIO-MELMELIN-1-2000     N        O


				//35/9.353.007
				//EFS SENSITIVE DETAILED CONTENT EXAMINATION NOTES
				if (SubFieldUtilities.InfoItemTagPresent(ss, 6))
				{
					// The last position, index 6, is the seventh item that ProperShape counts.
					ss.InformationItems[6] = new InformationItem(ss.InformationItems[6],
						new Info_09_353_CXF_2011());
				}

			}
		}
	}
}
