/*
 * Checks that the LowTemplateDnaIndicator element holds a boolean-like text. Test runs the
 * inherited checks and then appends the one result that ValueTest gets from AssertTest.MemberOf at
 * level L1.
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
	public class LowTemplateDnaIndicator : ValueElement
	{
		#region Constructors

		public LowTemplateDnaIndicator()
		{
			Results = new List<Result>();
		}

		public LowTemplateDnaIndicator(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			_typeSpecificPrefix = typeSpecificPrefix;
		}

		#endregion Constructors

		#region Other Methods

		public override void Test()
		{
			base.Test();
			// Appended after base.Test, so it is the last result this method adds.
			Results.Add(ValueTest());
		}

		private Result ValueTest()
		{
			// These four strings are the lexical forms of an XML Schema boolean; for example 1 is
			// in the list, while yes is not.
			var allowedValues = new[] {"true", "false", "0", "1"};

			return AssertTest.MemberOf(eLevel.L1, @"Test Number - Is Value Present EQ Allowed Value?", RootNode.Value,
				allowedValues);
		}

		#endregion Other Methods

		#region Public Eventhandler

		#endregion Public Eventhandler

		#region Private Eventhandler

		#endregion Private Eventhandler

		#region Fields

		public static Xml_Information Info =
			new Xml_Information("LowTemplateDnaIndicator", Xml_Namespace.DNADataRecord);

		private readonly string _typeSpecificPrefix;

		#endregion Fields
	}
}
