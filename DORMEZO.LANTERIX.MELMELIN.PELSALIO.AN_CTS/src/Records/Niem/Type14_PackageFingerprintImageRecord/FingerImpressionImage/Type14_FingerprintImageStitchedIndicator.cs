/*
 * Optional value element, allowed at most once, for the stitched indicator; its value descriptions
 * come from Info_14_027_SIF_Niem_2011.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage
{
	/// <summary>
	/// Registers Info_14_027_SIF_Niem_2011 as a known type for XmlSerializer.
	/// </summary>
	[XmlInclude(typeof(Info_14_027_SIF_Niem_2011))]
	public class Type14_FingerprintImageStitchedIndicator : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("FingerprintImageStitchedIndicator", Xml_Namespace.Biom);

		public Type14_FingerprintImageStitchedIndicator()
		{}

		/// <summary>
		/// Sets only cardinality, with no field number or mnemonic, unlike the other value elements
		/// shown here.
		/// </summary>
		public Type14_FingerprintImageStitchedIndicator(XmlNode root, uint recType) : base(root, recType)
		{
			CardinalityMin = 0;
			CardinalityMax = 1;
		}

		/// <summary>
		/// Each get builds a new instance, so separate reads never share one object.
		/// </summary>
		public override ValueDescriptions ValueDescriptions
		{
			get { return new Info_14_027_SIF_Niem_2011(); }
		}
	}
}
