/*
 * Checks that the InstrumentModel element holds one of five allowed texts. Test runs the inherited
 * checks and then appends one result from ValueTest. ValueTest hands the element's text and the
 * list to AssertTest.MemberOf at level L1.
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
	public class InstrumentModelType : ValueElement
	{
		#region Constructors

		public InstrumentModelType()
		{
			Results = new List<Result>();
		}

		public InstrumentModelType(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
		}

		#endregion Constructors

		#region Other Methods

		public override void Test()
		{
			base.Test();
			// Comes after base.Test, so this membership result is the last entry this method adds.
			Results.Add(ValueTest());
		}

		private Result ValueTest()
		{
			// For example RapidHitId is in the list; a model string not written exactly as one of
			// these five is not.
			var allowedValues = new[] {"RapidHit200", "RapidHitId", "ANDE6C", "Other", "Unknown"};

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
		/// The element name is InstrumentModel, not the class name.
		/// </summary>
		public static Xml_Information Info =
			new Xml_Information("InstrumentModel", Xml_Namespace.DNADataRecord);

		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
