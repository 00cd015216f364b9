/*
 * Wraps the SampleCollectionLocation element of the DNA data record as a value element that runs
 * only the inherited checks. The static Info gives the name under which a parent recognizes it.
 */
#region Using Directives

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

using System.Collections.Generic;
using System.Xml.Linq;

#endregion Using Directives

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems
	.DnaDataBlockType.Elems
{
	public class SampleCollectionLocation : ValueElement
	{
		#region Constructors

		public SampleCollectionLocation()
		{
			Results = new List<Result>();
		}

		/// <summary>
		/// Chains to the parameterless constructor so Results exists, then stores the node and the
		/// readonly prefix.
		/// </summary>
		public SampleCollectionLocation(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
		}

		#endregion Constructors

		#region Other Methods

		public override void Test()
		{
			base.Test();
		}

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		public static Xml_Information Info = new Xml_Information("SampleCollectionLocation", Xml_Namespace.DNADataRecord);
		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
