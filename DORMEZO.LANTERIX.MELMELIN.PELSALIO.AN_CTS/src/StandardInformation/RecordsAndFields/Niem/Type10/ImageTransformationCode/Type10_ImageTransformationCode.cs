/*
 * Represents the ImageTransformationCode value element in the Biom namespace and allows 0 to 18
 * occurrences. No character constraint is passed to the base. The accepted values come from the
 * ValueDescriptions property, which returns the Info_10_044_ITX_2011 table.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageTransformationCode
{
	/// <summary>
	/// Registers the value-description type that ValueDescriptions returns, for XmlSerializer.
	/// </summary>
	[XmlInclude(typeof (Info_10_044_ITX_2011))]
	public class Type10_ImageTransformationCode : ValueElement
	{
		#region Constructors
		public Type10_ImageTransformationCode() { }

		public Type10_ImageTransformationCode(XElement root, uint recType) :
			base(root, recType)
		{
			CardinalityMin = 0;
			// Sets a cap of 18 occurrences. The 2013 subclass inherits this through its base
			// constructor call.
			CardinalityMax = 18;
		}
		#endregion

		#region Properties
		public static readonly Xml_Information Info = new Xml_Information("ImageTransformationCode",
																		  Xml_Namespace.Biom);

		public override ValueDescriptions ValueDescriptions
		{
			// Each read builds a new Info_10_044_ITX_2011 object. Nothing is cached between calls.
			get { return new Info_10_044_ITX_2011(); }
		}
		#endregion
	}
}
