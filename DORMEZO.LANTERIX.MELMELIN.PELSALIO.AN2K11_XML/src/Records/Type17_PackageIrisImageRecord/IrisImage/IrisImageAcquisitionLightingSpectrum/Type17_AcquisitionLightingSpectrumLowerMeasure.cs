/*
 * Validates the optional lower spectrum measure, field 27 (LOW), of the Type 17 iris image record,
 * numeric text with bounds 3 and 4 in its constraints. Its value, read as an unsigned integer,
 * passes only when it is at least 500 and a multiple of 10. Every failure is reported as a level 1
 * warning rather than an error.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageAcquisitionLightingSpectrum
{
	#region classes
	public class Type17_AcquisitionLightingSpectrumLowerMeasure : ValueElement
	{
		#region constructors (2)

		public Type17_AcquisitionLightingSpectrumLowerMeasure()
		{
		}

		public Type17_AcquisitionLightingSpectrumLowerMeasure(XmlNode root, uint recType)
			: base(
				root,
				recType,
				new CharacterConstraints(
					3,
					4,
					new Numeric())
			)
		{
			FieldNumber = 27;
			Mnemonic = "LOW";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}
		#endregion constructors

		#region methods (2)
		public static readonly Xml_Information Info = new Xml_Information("AcquisitionLightingSpectrumLowerMeasure", Xml_Namespace.Biom);
		public override void Test()
		{
			base.Test();
		}

		protected override Result TestValue()
		{
			string name = TestNameFormat(ValueTitle);
			string value = GetValueString(AllowWhiteSpace);
			uint valueAsUint;
			// A value that does not parse as uint stops here, before the bound and modulus checks,
			// since both need the number.
			if (!GetValueUint(out valueAsUint, AllowWhiteSpace))
			{
				return new Result(Library.Enumerations.eLevel.L1, name, Library.Enumerations.eResult.Warning, $"Value present ({value}) is not a positive Integer");
			}

			Library.Enumerations.eResult lowerBoundsTest = AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.L1, name, value, 500).Results;
			// For example, 850 passes both tests and yields Ok. 505 meets the bound but leaves
			// remainder 5, and 490 is a multiple of 10 below 500, so both yield Warning.
			bool lowerMeasureCongruent0Mod10Test = valueAsUint % 10 == 0;

			// The info text names both conditions, whichever one failed.
			string info = $"{valueAsUint} Greater Than Equal To 500 and {valueAsUint} Congruent 0 (Mod 10)";
			Library.Enumerations.eResult result = (lowerBoundsTest == Library.Enumerations.eResult.Ok && lowerMeasureCongruent0Mod10Test) ? Library.Enumerations.eResult.Ok : Library.Enumerations.eResult.Warning;
			return new Result(Library.Enumerations.eLevel.L1, name, result, info);

		}
		#endregion methods

	} // end class
	#endregion classes

}
