/*
 * Wraps one XML node as a numeric value element and sorts its child nodes into typed sub-elements.
 * The full constructor sets the field number and mnemonic (997 and "RSP" unless the caller gives
 * others), makes IdentificationID the only accepted child, then calls Refine, which turns each
 * child node into an IdentificationID or an UndefinedElement. TestValue checks that the value lies
 * in 1 through 99.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation.ImageSegmentIdentification
{
	/// <summary>
	/// These XmlInclude attributes let XmlSerializer handle the two element types that Refine can
	/// add to Elements.
	/// </summary>
	[XmlInclude (typeof(UndefinedElement))]
	[XmlInclude (typeof(IdentificationID))]
	public class SourceImageSegmentIdentificationBase : ValueElement
	{
		public SourceImageSegmentIdentificationBase ()
		{
		}

		public SourceImageSegmentIdentificationBase (XmlNode root, uint recType,
			uint fldNum = 997,
			string mnem = "RSP")
			: base (root, recType,
				new CharacterConstraints (1, 2, new Numeric ()))
		{
			FieldNumber = fldNum;
			Mnemonic = mnem;
			ValidSubElements = new List<Xml_Information>{
				IdentificationID.Info
			};

			// This call must come after ValidSubElements is assigned, because Refine matches child
			// names against that list. Refine is sealed, so no subclass override runs from here.
			Refine ();
		}

		public override void Test ()
		{
			base.Test ();
		}

		public override Result TestValue ()
		{
			string sTestName = TestNameFormat ("Value");
			return AssertTest.InclusiveRange (eLevel.MANDATORY, sTestName, GetValueString (), 1U, 99);
		}

		public sealed override void Refine ()
		{
			// Comment nodes are dropped. Any other child whose name matches no accepted element is
			// kept as an UndefinedElement tagged with this class's Info.
			foreach (var node in RootNode.ChildNodes) {
				if (ValidSubElements.Any (vn => vn.FullyQualifiedElementName == ((XmlNode)node).Name)) {
					Elements.Add (new IdentificationID ((XmlNode)node, RecordType));
				} else if (((XmlNode)node).Name != SharedConstants.CommentId) {
					Elements.Add (new UndefinedElement ((XmlNode)node, Info, RecordType));
				}
			}
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static readonly Xml_Information Info = new Xml_Information ("ImageSegmentIdentification", Xml_Namespace.Biom);
	}
}
