/*
 * Subclasses ImageTransformationCode for the 2013 value set. It keeps the same XML name, namespace
 * and 0..18 cardinality, and swaps only the value table for Info_10_044_ITX_2013.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageTransformationCode_2013
{
	[XmlInclude(typeof (Info_10_044_ITX_2013))]
	public class Type10_ImageTransformationCode_2013 : Type10.ImageTransformationCode.Type10_ImageTransformationCode
	{
		#region Constructors
		public Type10_ImageTransformationCode_2013() { }

		/// <summary>
		/// All settings, including the cardinality of 0 to 18, come from the base constructor.
		/// </summary>
		public Type10_ImageTransformationCode_2013(XElement root, uint recType) :
			base(root, recType) { }
		#endregion

		#region Properties
		/// <summary>
		/// The `new` keyword hides the base class's Info. Code typed against the base class still
		/// gets the base object, but both carry the same name and namespace, so they match the same
		/// nodes.
		/// </summary>
		public static new readonly Xml_Information Info = new Xml_Information("ImageTransformationCode",
																		  Xml_Namespace.Biom);

		/// <summary>
		/// Control this field's valid values
		/// </summary>
		public override ValueDescriptions ValueDescriptions
		{
			// Overrides the base table. A caller holding a base-typed reference still gets the
			// 2013 descriptions, and a new instance on every read.
			get { return new Info_10_044_ITX_2013(); }
		}
		#endregion
	}
}
