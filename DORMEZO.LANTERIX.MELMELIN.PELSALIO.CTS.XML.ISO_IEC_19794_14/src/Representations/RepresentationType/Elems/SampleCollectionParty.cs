/*
 * Represents the SampleCollectionParty element by reusing PartyType unchanged. The constructor
 * passes the XML node straight to the base, and the class adds only its own Info. Unlike the
 * neighbouring elements, it takes and keeps no prefix.
 */
#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

using System.Xml.Linq;

#endregion Using Directives

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems
	.DnaDataBlockType.Elems
{
	public sealed class SampleCollectionParty : Common.PartyType.PartyType
	{
		#region Constructors

		public SampleCollectionParty(XElement root) : base(root)
		{
		}

		#endregion Constructors

		#region Other Methods

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		/// <summary>
		/// Gives the element name SampleCollectionParty in the DNA data record namespace, separate
		/// from any Info defined on PartyType.
		/// </summary>
		public static Xml_Information Info =
			new Xml_Information("SampleCollectionParty", Xml_Namespace.DNADataRecord);

		#endregion Fields
	}
}
