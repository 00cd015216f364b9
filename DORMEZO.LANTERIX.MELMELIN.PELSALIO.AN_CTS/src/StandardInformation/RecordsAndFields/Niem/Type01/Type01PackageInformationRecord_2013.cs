/*
 * Adapts the Type-1 package information record to the 2013 transaction while reusing the 2011 test
 * flow. The constructor runs the base constructor and then replaces the mandatory list so that it
 * names the 2013 transaction. Refine builds Type01_Transaction_2013 children instead of 2011 ones.
 * The two virtual test hooks are overridden: the ASCII check becomes an informational Ok result,
 * and the resolution comparison runs only when the transmitting resolution exists, with its result
 * stored on that element rather than on the record.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01
{
	[XmlInclude(typeof(RecordCategoryCodeBase))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(Type01_Transaction_2013))]
	public class Type01PackageInformationRecord_2013 : Type01PackageInformationRecord_2011
	{
		#region Fields
		/// <summary>
		/// Hides the base Info with the same name and namespace, so UndefinedElements created in
		/// Refine below get this class's descriptor.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("PackageInformationRecord", Xml_Namespace.Melmelin);
		#endregion

		#region Constructor(s)
		public Type01PackageInformationRecord_2013()
		{
		}

		public Type01PackageInformationRecord_2013(XElement root)
			: base(root)
		{
			// Repeats the base cardinality; the list below overwrites the one the base constructor
			// just set, swapping the 2011 transaction for the 2013 one.
			CardinalityMax = CardinalityMin = 1;
			MandatoryElements = new List<Xml_Information>
			{
				RecordCategoryCodeBase.Info,
				Type01_Transaction_2013.Info,
			};
		}
		#endregion

		#region Methods
		/// <summary>
		/// Does not call the base Refine, so only the names below are typed. Any other non-comment
		/// child becomes an UndefinedElement.
		/// </summary>
		public override void Refine()
		{
			foreach (XElement child in RootNode.Elements())
			{
				if (child.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new RecordCategoryCodeBase(child, RecordType));
				}
				else if (child.FullyQualifiedName() == Type01_Transaction_2013.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type01_Transaction_2013(child, RecordType));
				}
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
			}
		}

		protected override void AddTestConditionalNtrNsr()
		{
			//Objective: The value of element NominalTransmittingResolutionValue shall not be greater than the value of element 
			//           NativeScanningResolutionValue.
			//           When NominalTransmittingResolutionValue and NativeScanningResolutionValue are defined, then the 
			//           NominalTransmittingResolutionValue has to be less than or equal to the NativeScanningResolutionValue.
			var ntrInfo = Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue.Type01_NominalTransmittingResolutionValue.Info;
			// Only the first transmitting resolution element is used. If it is absent, no result
			// is recorded at all, unlike the base path, which records an Ok note.
			var n = GetElementsByNameAndType<ValueElement>(ntrInfo).FirstOrDefault();
			if (n == null)
			{
				return; //If it's not present, there is no reason to test
			}
			// The test name is formatted by the element and the result is added to the element's
			// Results, so it appears under that element rather than under the record.
			var addResult = TestConditionalNtrNsr(n.TestNameFormat("Value-Dependent-LTE-1.011"));
			if (addResult == null)
			{
				return;
			}
			n.Results.Add(addResult);
		}


		/// <summary>
		/// Always Ok at L2: as the description says, the character checks are left to the
		/// individual data elements, so this record only points to them.
		/// </summary>
		protected override Result TestType1Ascii()
		{
			var testName = TestNameFormat("ASCII");
			const string description = "Character Type assertions are performed on all data in Record Type-1. These assertions are more restrictive because they test for character " +
										"ranges that are a subset of 7-bit ASCII. Refer to the individual tests on data to determine the results";

			return new Result(eLevel.L2, testName, eResult.Ok, description);
		}
		#endregion

	}
}
