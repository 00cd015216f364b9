/*
 * Models a Type-1 package information record read from XML and checks it. Refine turns each direct
 * child of the root into a typed element: a record category code, a transaction, or an
 * UndefinedElement for any other non-comment name. Test then appends results in order: the base
 * tests, a printable 7-bit ASCII check over value elements, the mandatory-element and cardinality
 * checks, and a check that the nominal transmitting resolution does not exceed the native scanning
 * resolution. Both of these checks are virtual hooks that a later version can replace. The
 * constructor does not call Refine, so Elements stays empty until Refine runs, and the tests that
 * read Elements depend on that.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01
{
	[XmlInclude(typeof(RecordCategoryCodeBase))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(Type01_Transaction_2011))]
	[XmlInclude(typeof(Type01_Transaction_2011))]
	public class Type01PackageInformationRecord_2011 : RecordElement
	{
		#region Fields
		/// <summary>
		/// Descriptor for this record's element, handed to each UndefinedElement that Refine
		/// creates as the record it sits in.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("PackageInformationRecord", Xml_Namespace.Melmelin);
		/// <summary>
		/// Record type number passed to the base constructor.
		/// </summary>
		public static readonly uint RecType = 1;
		#endregion

		#region Constructor(s)
		public Type01PackageInformationRecord_2011()
		{
		}

		public Type01PackageInformationRecord_2011(XElement root)
			: base(root, RecType)
		{
			// Exactly one such record is allowed: minimum and maximum are both 1.
			CardinalityMax = CardinalityMin = 1;
			// Both children must appear; a subclass for a later transaction version overwrites
			// this list after this constructor has run.
			MandatoryElements = new List<Xml_Information>
			{
				RecordCategoryCodeBase.Info,
				Type01_Transaction_2011.Info,
			};
		}
		#endregion

		#region Methods
		public override void Refine()
		{
			// Only direct children are scanned. Each is matched by fully qualified name, comment
			// elements are dropped, and any other name is kept as an UndefinedElement so it still
			// appears in Elements.
			foreach (XElement child in RootNode.Elements())
			{
				if (child.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new RecordCategoryCodeBase(child, RecordType));
				}
				else if (child.FullyQualifiedName() == Type01_Transaction_2011.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type01_Transaction_2011(child, RecordType));
				}
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
			}
		}

		/// <summary>
		/// Results accumulate in call order: base results, ASCII, mandatory elements, cardinality,
		/// then the resolution comparison, which an override may attach elsewhere.
		/// </summary>
		public override void Test()
		{
			base.Test();
			Results.Add(TestType1Ascii());
			Results.Add(TestMandatoryElementsPresent());
			Results.Add(TestCardinality());
			AddTestConditionalNtrNsr();
		}

		/// <summary>
		/// Adds the resolution comparison to this record's own Results; overridable so a later
		/// version can attach it to another element or skip it.
		/// </summary>
		protected virtual void AddTestConditionalNtrNsr()
		{
			var addResult = TestConditionalNtrNsr(TestNameFormat("NTR LTE NSR"));
			if (addResult == null)
			{
				return;
			}
			Results.Add(addResult);
		}

		protected virtual Result TestType1Ascii()
		{
			var testName = TestNameFormat("ASCII");
			var description = $"Record Type-1 shall always be recorded using the 7-bit ASCII characters found in Table 93 (excluding reserved characters).";

			var allValElements = GetElementsByType<ValueElement>(true);
			var printAscii = new AsciiPrintable();
			// Every value element whose text fails the printable-ASCII test is collected; with no
			// failures the result is Ok.
			var badElements = (from ve in allValElements
				where !printAscii.StringIsOfType(ve.GetValueString())
				select ve).ToList();
			var result = badElements.Count == 0 ? eResult.Ok : eResult.Error;
			if (result != eResult.Ok)
			{
				var badElementsDescription = "Elements with non-ASCII characters: (";
				// Builds a list of titles: titles A and B give "(A, B, ". The next line cuts from
				// the last comma, leaving "(A, B", and ")." is added after. The list is non-empty
				// on this path, so a comma is always found.
				badElementsDescription = badElements.Aggregate(badElementsDescription, (current, sValid) => current + (sValid.Title + ", "));
				badElementsDescription = badElementsDescription.Remove(badElementsDescription.LastIndexOf(','));
				description = $"{description} {badElementsDescription}).";
			}
			return new Result(eLevel.L2, testName, result, description);
		}

		protected Result TestConditionalNtrNsr(string testName)
		{
			// These descriptors locate the two resolution elements; only the first match of each
			// is compared.
			var nsrInfo = Transaction.TransactionImageResolutionDetails.NativeScanningResolutionValue.Type01_NativeScanningResolutionValue.Info;
			var ntrInfo = Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue.Type01_NominalTransmittingResolutionValue.Info;
			var sb = new StringBuilder($"The value of element <{ntrInfo.FullyQualifiedElementName}> shall not be greater than the value of element <{nsrInfo.FullyQualifiedElementName}>. ");

			var nsrElement = GetElementsByNameAndType<ValueElement>(nsrInfo).FirstOrDefault();
			var ntrElement = GetElementsByNameAndType<ValueElement>(ntrInfo).FirstOrDefault();
			// A missing element is not a failure: the result is Ok with a note that the test could
			// not run. The scanning resolution is checked before the transmitting one.
			if (nsrElement == null)
			{
				return new Result(eLevel.L2, testName, eResult.Ok, sb.Append("Element <" + nsrInfo.FullyQualifiedElementName + "> is not present. This test cannot be performed.").ToString());
			}
			if (ntrElement == null)
			{
				return new Result(eLevel.L2, testName, eResult.Ok, sb.Append("Element <" + ntrInfo.FullyQualifiedElementName + "> is not present. This test cannot be performed.").ToString());
			}
			// The raw strings are used only in the message text; the comparison uses the doubles
			// parsed below.
			var nsrValue = nsrElement.GetValueString(nsrElement.AllowWhiteSpace);
			var ntrValue = ntrElement.GetValueString(ntrElement.AllowWhiteSpace);
			double nsrd;
			if (!nsrElement.GetValueDouble(out nsrd))
			{
				return new Result(eLevel.L2, testName, eResult.Error, sb.Append("Element <" + nsrInfo.FullyQualifiedElementName + "> value (" + nsrValue + ") is not numeric.").ToString());
			}
			sb.Append("Element <" + nsrInfo.FullyQualifiedElementName + "> contains value (" + nsrValue + "). ");
			double ntrd;
			if (!ntrElement.GetValueDouble(out ntrd))
			{
				return new Result(eLevel.L2, testName, eResult.Error, sb.Append("Element <" + ntrInfo.FullyQualifiedElementName + "> value (" + ntrValue + ") is not numeric.").ToString());
			}
			sb.Append("Element <" + ntrInfo.FullyQualifiedElementName + "> contains value (" + ntrValue + "). ");
			// Equal values pass: NTR 500 with NSR 500 is Ok, while NTR 1000 with NSR 500 is Error.
			// The message carries both values either way.
			var result = ntrd <= nsrd ? eResult.Ok : eResult.Error;
			return new Result(eLevel.L2, testName, result, sb.ToString());
		}
		#endregion
	}
}
