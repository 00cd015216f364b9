/*
 * Checks the KitId element against the shared kit identifier list ISO_IEC_19794_14.DNAKitID. Test
 * runs the inherited checks and then rule R-110. R-110 adds a Warning when a loaded list lacks
 * this element's Value and an Ok when the list contains it.
 */
#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

using System.Collections.Generic;
using System.Xml.Linq;

#endregion Using Directives

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType
	.Elems
{
	public class KitId : ValueElement
	{
		#region Constructors

		public KitId()
		{
			Results = new List<Result>();
		}

		public KitId(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
		}

		#endregion Constructors

		#region Other Methods

		public override void Test()
		{
			base.Test();
			// Adds at most one result, after the inherited ones.
			R_110_IsMemberOfResourceFile();
		}

		private void R_110_IsMemberOfResourceFile()
		{
			// When the list is null or has no entries, this branch is empty and no R-110 result is
			// added at all.
			if (ISO_IEC_19794_14.DNAKitID == null || ISO_IEC_19794_14.DNAKitID.Count == 0)
			{
			}
			else if (!ISO_IEC_19794_14.DNAKitID.Contains(Value))
			{
				// A value missing from a non-empty list is recorded as a Warning, not an Error,
				// and its detail text says entries can be added to the resource file.
				Results.Add(new Result(eLevel.L1,
					@"Quality Check List R-110 - If present, the value of DnaKitIdentifier should be one of the values in Table C.1.  A conformance warning should be displayed if this is not the case.", eResult.Warning,
					"The Value present was not found in the list of DNA Kit IDs found in the Resource File. Additional entries can be added to the Resource File."));
			}
			else
			{
				// Reached only when the list has entries and Contains finds Value; the detail
				// message is left empty.
				Results.Add(new Result(eLevel.L1,
					@"Quality Check List R-110 - If present, the value of DnaKitIdentifier should be one of the values in Table C.1.  A conformance warning should be displayed if this is not the case.", eResult.Ok, ""));
			}
		}

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		/// <summary>
		/// The element name KitId is what a parent combines with its prefix to recognize this
		/// element.
		/// </summary>
		public static Xml_Information Info = new Xml_Information("KitId", Xml_Namespace.DNADataRecord);
		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
