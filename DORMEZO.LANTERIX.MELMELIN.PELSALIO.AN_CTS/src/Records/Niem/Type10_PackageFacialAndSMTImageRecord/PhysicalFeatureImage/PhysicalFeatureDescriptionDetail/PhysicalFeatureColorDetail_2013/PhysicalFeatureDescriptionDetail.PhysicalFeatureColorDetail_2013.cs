/*
 * Supplies the 2013 form of the physical-feature color detail. It inherits all parsing from the
 * 2011 color detail and overrides only the two factory hooks that the base Refine calls, so
 * primary and secondary color nodes become the _2013 code types. The XmlInclude attributes let
 * XmlSerializer handle those subtypes.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail_2013
{
	#region UpperLevel

	[XmlInclude(typeof(Type10_PhysicalFeaturePrimaryColorCode_2013))]
	[XmlInclude(typeof(Type10_PhysicalFeatureSecondaryColorCode_2013))]
	public class Type10_PhysicalFeatureColorDetail_2013 : Type10_PhysicalFeatureColorDetail_2011
	{
		/// <summary>
		/// Shadows the base Info with the same element name and namespace, so name matches made
		/// through either type hit the same XML element.
		/// </summary>
		public new static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureColorDetail", Xml_Namespace.Biom);

		#region CreationMethods

		public Type10_PhysicalFeatureColorDetail_2013()
		{
		}

		public Type10_PhysicalFeatureColorDetail_2013(XmlNode root, uint recType) : base(root, recType)
		{
		}

		#endregion

		protected override ValueElement GetTc1(XmlNode node)
		{
			return new Type10_PhysicalFeaturePrimaryColorCode_2013(node, RecordType);
		}

		protected override ValueElement GetTcx(XmlNode node, uint i)
		{
			// i comes from the base Refine counter and is 2 for the first secondary color. Any
			// index above 6 is clamped, so both a sixth and a seventh secondary color get 6.
			return i > 6 ? new Type10_PhysicalFeatureSecondaryColorCode_2013(node, RecordType, 6) :
				new Type10_PhysicalFeatureSecondaryColorCode_2013(node, RecordType, i);
		}
	}

	#endregion
}
