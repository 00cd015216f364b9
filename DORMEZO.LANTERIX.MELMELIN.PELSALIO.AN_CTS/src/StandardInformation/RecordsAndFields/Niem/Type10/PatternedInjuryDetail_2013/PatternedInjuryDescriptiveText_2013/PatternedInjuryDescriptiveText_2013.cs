/*
 * Wraps one descriptive-text child of a patterned injury detail as a value element. The parent
 * detail creates it when a child's qualified name matches Info. The constructor sets the
 * cardinality, and value checks read the description table that ValueDescriptions builds.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PatternedInjuryDetail_2013.PatternedInjuryDescriptiveText_2013
{
	/// <summary>
	/// Free-text description of a patterned injury. Allowed characters and values come from the
	/// PADT 2013 descriptions.
	/// </summary>
	[XmlInclude(typeof (Info_10_048_PADT_2013))]
	public class PatternedInjuryDescriptiveText_2013 : ValueElement
	{
		#region Constructors
		/// <summary>
		/// XmlSerializer needs this parameterless constructor; it leaves the cardinality unset.
		/// </summary>
		public PatternedInjuryDescriptiveText_2013()
		{
		}

		public PatternedInjuryDescriptiveText_2013(XElement root, uint recType) :
			base(root, recType)
		{
			// Optional, at most once per PatternedInjuryDetail.
			CardinalityMin = 0;
			CardinalityMax = 1;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The parent's Refine and its Conditional-PADT test both find this element by this name
		/// and namespace, so changing them hides the text from both.
		/// </summary>
		public static readonly Xml_Information Info =
			new Xml_Information("PatternedInjuryDescriptiveText",
								Xml_Namespace.Biom);

		public override ValueDescriptions ValueDescriptions
		{
			// A new table is built on each access, so callers never share one instance.
			get { return new Info_10_048_PADT_2013(); }
		}
		#endregion
	}
}
