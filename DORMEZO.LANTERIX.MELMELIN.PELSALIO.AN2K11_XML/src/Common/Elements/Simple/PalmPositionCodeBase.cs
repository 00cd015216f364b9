/*
 * Abstract base for palm position code elements: a value of one or two numeric characters with
 * mnemonic FGP, a field number chosen by the subclass, and Info naming PalmPositionCode in the
 * Biom namespace. Test and the value check are left to the base class.
 */
#region Domain/National/Project Usings
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
	/// <summary>
	///     Palm Position Code
	/// </summary>
	public abstract class PalmPositionCodeBase : ValueElement
	{
		#region Public Constructors
		public PalmPositionCodeBase()
		{
		}

		/// <summary>
		/// The constructor is protected, so only subclasses supply the XML node, record type and
		/// field number.
		/// </summary>
		protected PalmPositionCodeBase(XmlNode root, uint recType, uint fldNum)
			: base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
		{
			FieldNumber = fldNum;
			Mnemonic = "FGP";
		}
		#endregion Public Constructors

		#region Public Properties

		/// <summary>
		///     The Info object for this element
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("PalmPositionCode", Xml_Namespace.Biom);
		#endregion Public Properties

		#region Overrides of Element

		/// <summary>
		///     Test if this instance conforms to the standard
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		#endregion Overrides of Element
	}
}
