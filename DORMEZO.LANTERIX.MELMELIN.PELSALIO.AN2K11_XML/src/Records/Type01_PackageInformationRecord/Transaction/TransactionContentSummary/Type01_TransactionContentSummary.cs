/*
 * Builds the content summary field of the package information record from XML and checks it. The
 * constructor fixes the record type, field number and mnemonic, names three mandatory children,
 * then parses. Parse turns each recognised child node into its typed element, skips comments and
 * keeps anything else as an undefined element. Test runs the base checks and then appends one more
 * result, which compares the declared record quantity with the number of record summary elements
 * found. That check reads Elements, so it depends on Parse having filled them.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentFirstRecordCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordQuantity;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Linq;
using System.Text;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary
{
	using System.Xml.Serialization;

	/// <summary>
	/// Provides a unique instance-specific sequence number by field number for each instance of a logical record type. 
	/// Also, it provides a count of the total number of information items contained within that instance.
	/// </summary>
	[XmlInclude( typeof( Type01_ContentFirstRecordCategoryCode ) )]
	[XmlInclude( typeof( Type01_ContentRecordQuantity ) )]
	[XmlInclude( typeof( Type01_ContentRecordSummary ) )]
	[XmlInclude( typeof( UndefinedElement ) )]
	public class Type01_TransactionContentSummary : FieldTypeElement
	{
		public static readonly Xml_Information Info = new Xml_Information( "TransactionContentSummary" , Xml_Namespace.Biom );

		public Type01_TransactionContentSummary()
		{
		}

		public Type01_TransactionContentSummary( XmlNode root , uint recType ) : base( root , recType )
		{
			// RecordType is forced to the package record's type here, whatever recType value was
			// passed in.
			RecordType = Type01PackageInformationRecord.RecType;
			FieldNumber = 3;
			Mnemonic = "CNT";

			MandatoryElements = new System.Collections.Generic.List<Xml_Information>
			{
				Type01_ContentFirstRecordCategoryCode.Info,
				Type01_ContentRecordQuantity.Info,
				Type01_ContentRecordSummary.Info
			};

			Parse();
		}

		public override void Test()
		{
			base.Test();
			// The quantity check is added after the base results, so it is always the last entry
			// this method adds to Results.
			Results.Add( TestCrcMatchesContentRecords() );
		}

		/// <summary>
		/// Always returns a level L2 result. It is Ok when no quantity element exists and Error
		/// when the quantity is not an unsigned integer. Otherwise it is Ok only if the quantity
		/// equals the summary count. For example, a quantity of 3 with three summary elements gives
		/// Ok, 3 with two gives Error, and x gives Error.
		/// </summary>
		private Result TestCrcMatchesContentRecords()
		{
			var testName = TestNameFormat( "CRC-Matches Content Records" , An2K11_Xml.Niem );
			var recordCountXmlInfo = Type01_ContentRecordQuantity.Info;
			var contentSummaryInfo = Type01_ContentRecordSummary.Info;
			var resultText = new StringBuilder( $"Element <{recordCountXmlInfo.FullyQualifiedElementName}> value must equal the number of <{contentSummaryInfo.FullyQualifiedElementName}> elements present. " );

			// Only the first quantity element is used; any further ones are ignored by this check.
			var element = GetElementsByNameAndType<ValueElement>( recordCountXmlInfo , true ).FirstOrDefault();
			if (element == null)
			{
				// A missing quantity yields Ok, not Error; the message says the comparison could
				// not be made.
				return new Result( eLevel.L2 , testName , eResult.Ok , resultText.Append( "Element <" + recordCountXmlInfo.FullyQualifiedElementName + "> is not present, so this assertion cannot be tested." ).ToString() );
			}
			var numberOfSummaries = GetElementsByName( contentSummaryInfo , true ).Count();
			
			// The raw text is read before the numeric parse so it can be quoted in both the error
			// and the success message.
			var valueString = element.GetValueString( element.AllowWhiteSpace );
			eResult rc;

			if (!element.GetValueUint( out var value ))
			{
				return new Result( eLevel.L2 , testName , eResult.Error , resultText.Append( "Element <" + recordCountXmlInfo.FullyQualifiedElementName + "> contains a non-Integer value (" + valueString + ")." ).ToString() );
			}
			resultText.Append( $"Element <{recordCountXmlInfo.FullyQualifiedElementName}> contains value (" ).Append( valueString ).Append( "). " );
			resultText.Append( $"The number of <{contentSummaryInfo.FullyQualifiedElementName}> elements present is (" ).Append( numberOfSummaries ).Append( "). " );
			// The int count and the uint value are both widened to long for this comparison, so no
			// cast is needed.
			rc = numberOfSummaries == value ? eResult.Ok : eResult.Error;
			return new Result( eLevel.L2 , testName , rc , resultText.ToString() );
		}

		/// <summary>
		/// Parses this instance.
		/// </summary>
		public sealed override void Parse()
		{
			// Each direct child is matched by its fully qualified name; the three known names map
			// one-to-one onto their element types.
			foreach (XmlNode node in RootNode.ChildNodes)
			{
                if (node.Name == Type01_ContentFirstRecordCategoryCode.Info.FullyQualifiedElementName)
                {
					Elements.Add( new Type01_ContentFirstRecordCategoryCode( node , RecordType ) );
				}
                else if (node.Name == Type01_ContentRecordQuantity.Info.FullyQualifiedElementName)
                {
					Elements.Add( new Type01_ContentRecordQuantity( node , RecordType ) );
				}
                else if (node.Name == Type01_ContentRecordSummary.Info.FullyQualifiedElementName)
                {
					Elements.Add( new Type01_ContentRecordSummary( node , RecordType ) );
				}
                else if (node.Name == An2K11_Xml.CommentId)
                {
					// Do nothing
				}
				else
				{
					// Unknown children are kept as undefined elements built with this field's Info
					// instead of being discarded.
					Elements.Add( new UndefinedElement( node , Info , RecordType ) );
				}
			}
		}
	}
}
