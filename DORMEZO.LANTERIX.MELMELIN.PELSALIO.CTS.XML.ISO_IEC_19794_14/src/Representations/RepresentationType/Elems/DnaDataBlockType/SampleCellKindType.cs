/*
 * Checks the SampleCellKind element against a fixed list of twelve sample kinds. Test runs the
 * inherited checks and then appends the one result ValueTest gets by passing the element's text
 * and the list to AssertTest.MemberOf at level L1.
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
	public class SampleCellKindType : ValueElement
	{
		#region Constructors

		public SampleCellKindType()
		{
			Results = new List<Result>();
		}

		public SampleCellKindType(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
		}

		#endregion Constructors

		#region Other Methods

		public override void Test()
		{
			base.Test();
			// Added after base.Test; exactly one result comes from this line per call.
			Results.Add(ValueTest());
		}

		private Result ValueTest()
		{
			// Values are compound names with no spaces, such as BuccalCell; Other is the only
			// catch-all entry, and there is no Unknown as in the instrument lists.
			var allowedValues = new[]
			{
				"Blood", "Bone", "BuccalCell", "CommingledBiologicalMaterial", "Hair",
				"Saliva", "Semen", "Skin", "SweatFingerprint", "Tissue", "ToothPulp", "Other"
			};

			return AssertTest.MemberOf(eLevel.L1, @"Test Number - Is Value Present EQ Allowed Value?", RootNode.Value,
				allowedValues);
		}

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		/// <summary>
		/// The XML element name is SampleCellKind, without the Type suffix of the class name.
		/// </summary>
		public static Xml_Information Info = new Xml_Information("SampleCellKind", Xml_Namespace.DNADataRecord);
		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
