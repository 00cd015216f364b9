using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue
{
	/// <summary>
	/// Class definition for the LongitudeSecondValueBase element type.
	/// </summary>
	public class LongitudeSecondValueBase : ValueElement
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public LongitudeSecondValueBase()
		{
		}

        /// <summary>
		/// Constructor to populate the member elements of this element value from the given XmlNode values.
		/// </summary>
		/// <param name="root">XmlNode to derive member element values from.</param>
		/// <param name="recType">Information about this elements owner record</param>
		public LongitudeSecondValueBase(XmlNode root, uint recType) : base(root, recType,
			new CharacterConstraints(1, 8, new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
		{
			// The text rules match the minutes: digits and a period only, 1 to 8 characters. So
			// 30.5 passes the character check and -30 does not.
			this.FieldNumber = 998;
			this.Mnemonic = "LGS";
			this.CardinalityMin = 0;
			this.CardinalityMax = 1;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Method the implements the conformance testing for the element.
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// Method to determine if the elements value is conformant.
		/// </summary>
		/// <returns></returns>
		public override Result TestValue()
		{
			string tName = this.TestNameFormat("Value");

			// The bounds 0 and 60 and the InclusiveRangeLower call match LongitudeMinuteValueBase.
			// Changing one without the other makes minutes and seconds accept different values.
			return AssertTest.InclusiveRangeLower(eLevel.FIVE, tName, this.GetValueString(), 0d, 60d);
		}

		#endregion Methods

		#region Information

		/// <summary>
		/// Namespace qualified element name
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("LongitudeSecondValue", Xml_Namespace.Nc);

		#endregion Information
	}
}
