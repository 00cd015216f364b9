/*
 * Holds one value element that turns an XML node into child elements and tests its value as opaque
 * text. The constructor sets the field number, mnemonic and the allowed child names, then parses.
 * Parse reads ValidSubElements, so the list is assigned before the call. Comment nodes are
 * skipped, and any other unmatched child is kept as an undefined element.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Linq;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification
{
	using System.Xml.Serialization;

	/// <summary>
	/// Identifies the version of this application profile (release designation).
	/// </summary>
	[XmlInclude( typeof( IdentificationID ) )]
	[XmlInclude( typeof( IdentificationID ) )]
	[XmlInclude( typeof( UndefinedElement ) )]
	public class Type01_ApplicationProfileVersionIdentification : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information( "ApplicationProfileVersionIdentification" , Xml_Namespace.Biom );

		/// <summary>
		/// Does no parsing and leaves every property unset; XmlSerializer needs a public
		/// parameterless constructor to create instances.
		/// </summary>
		public Type01_ApplicationProfileVersionIdentification()
		{
		}

		/// <summary>
		/// Besides the node and record type, the base receives a character constraint built from 1,
		/// null and an AsciiPrintable character type.
		/// </summary>
		public Type01_ApplicationProfileVersionIdentification( XmlNode root , uint recType ) : base( root , recType ,
			new CharacterConstraints( 1 , null , 
				new AsciiPrintable() ) )
		{
			FieldNumber = 16;
			Mnemonic = "APV";

			ValidSubElements = new System.Collections.Generic.List<Xml_Information>
			{
				IdentificationID.Info,
			};

			// Parse is sealed in this class, so calling it from the constructor cannot reach an
			// override in a derived class.
			Parse();
		}

		protected override Result TestValue()
		{
			// The whole value check goes to the shared opaque-value test, with an empty string as
			// its second argument.
			return ValueElementTests.TestOpaqueValue( this , "" );
		}

		public sealed override void Parse()
		{
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				// IdentificationID.Info is the only entry in the list, so every match creates an
				// IdentificationID.
				if (ValidSubElements.Any( info => info.FullyQualifiedElementName == node.Name ))
				{
					Elements.Add( new IdentificationID( node , RecordType ) );
				}
				else if (node.Name == An2K11_Xml.CommentId)
				{
					// Do nothing.
				}
				else
				{
					// Unrecognised children are kept rather than dropped, built with this
					// element's Info and the record type.
					Elements.Add( new UndefinedElement( node , Info , RecordType ) );
				}
			}
		}
	}
}
