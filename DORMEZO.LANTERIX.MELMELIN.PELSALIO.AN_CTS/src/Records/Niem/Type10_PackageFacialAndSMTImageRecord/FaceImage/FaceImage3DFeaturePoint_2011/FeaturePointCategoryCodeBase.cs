/*
 * Represents the FeaturePointCategoryCode element of a three-dimensional face feature point as a
 * single-value element. Its text must be exactly one numeric character, and when tested its value
 * must lie between 1 and 2 inclusive.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011
{
	public class FeaturePointCategoryCodeBase : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("FeaturePointCategoryCode", Xml_Namespace.Biom);

		public FeaturePointCategoryCodeBase()
		{
		}

		/// <summary>
		/// The parsing constructor gives the base class a constraint of exactly one numeric
		/// character, then records the field number it is given and the FPT mnemonic.
		/// </summary>
		public FeaturePointCategoryCodeBase(XmlNode root, uint recType, uint fldNum) : base(root, recType,
			new CharacterConstraints(1, 1, new Numeric()))
		{
			FieldNumber = fldNum;
			Mnemonic = "FPT";
		}

		public override void Test()
		{
			base.Test();
		}

		/* Not defined in SP500-304 but only 1,2 mentioned in free text */
		public override Result TestValue()
		{
			var path = TestNameFormat("Value");
			var value = GetValueString();

			// The range check is inclusive at both ends, so 1 and 2 pass while 0 or 3 fail. The
			// one-digit length and type rule is handed to the base constructor rather than checked
			// here.
			return AssertTest.InclusiveRange(Libraries.StandardRef, path, value, 1, 2);
		}
	}
}
