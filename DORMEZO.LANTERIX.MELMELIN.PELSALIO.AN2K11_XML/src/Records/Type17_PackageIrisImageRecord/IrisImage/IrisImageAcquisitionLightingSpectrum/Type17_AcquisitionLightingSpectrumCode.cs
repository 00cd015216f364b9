/*
 * Describes the optional acquisition lighting spectrum code, field 25 (EAS), of the Type 17 iris
 * image record. It allows at most one occurrence, alphabetic text with bounds 3 and 9 in its
 * character constraints, and a value that must appear in Tables.Table76.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum
{
	#region classes
	public class Type17_AcquisitionLightingSpectrumCode : ValueElement
	{
		#region constructors (2)

		public Type17_AcquisitionLightingSpectrumCode()
		{
		}

		public Type17_AcquisitionLightingSpectrumCode(XmlNode root, uint recType)
			: base(
				root,
				recType,
				new CharacterConstraints(
					3,
					9,
					new Alphabetic())
			)
		{
			FieldNumber = 25;
			Mnemonic = "EAS";
			// CardinalityMin 0 and CardinalityMax 1 mark the field as optional and single.
			CardinalityMin = 0;
			CardinalityMax = 1;
		}
		#endregion constructors

		#region methods (2)
		public static readonly Xml_Information Info = new Xml_Information("AcquisitionLightingSpectrumCode", Xml_Namespace.Biom);
		public override void Test()
		{
			base.Test();
		}

		protected override Result TestValue()
		{
			// TestNameFormat turns ValueTitle into the name reported with the result; the table
			// lookup itself is delegated to the shared ValueElementTests helper.
			string name = TestNameFormat(ValueTitle);

			return ValueElementTests.TestValueInTable(this, name, Tables.Table76);
		}
		#endregion methods

	} // end class
	#endregion classes

}
