/*
 * Represents one PatternedInjuryADAReferenceCodeText value element, with no upper limit on
 * occurrences. Its valid values come from Info_10_048_PARC_2013. Both overridden Vc tests run the
 * base check, then overwrite the outcome with a Message result and fixed text. The base check's
 * own verdict is therefore never reported as its own result kind.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PatternedInjuryDetail_2013.PatternedInjuryADAReferenceCodeList_2013
{
	[XmlInclude(typeof (Info_10_048_PARC_2013))]
	public class Type10_PatternedInjuryADAReferenceCodeText_2013 : ValueElement
	{
		#region Constructors
		public Type10_PatternedInjuryADAReferenceCodeText_2013() { }

		public Type10_PatternedInjuryADAReferenceCodeText_2013(XElement root, uint recType) :
			base(root, recType)
		{
			CardinalityMin = 0;
			// A null maximum sets no upper bound, while a minimum of 0 allows the element to be
			// absent.
			CardinalityMax = null;
		}
		#endregion

		#region Properties
		public static readonly Xml_Information Info = new Xml_Information("PatternedInjuryADAReferenceCodeText",
																		  Xml_Namespace.Biom);

		public override ValueDescriptions ValueDescriptions
		{
			// Builds a new Info_10_048_PARC_2013 on every read.
			get { return new Info_10_048_PARC_2013(); }
		}
		#endregion

		#region Methods
		public override Result TestCharTypeVc()
		{
			// The base check still runs and fills the Result object before its outcome is
			// replaced.
			Result result = base.TestCharTypeVc();
			result.Results = Library.Enumerations.eResult.Message;
			result.Message =
				"The character type is dependent upon ANSI/ADA Standard No. 1077, which was under development at the time this test was written.";
			return result;
		}

		public override Result TestValueVc()
		{
			// As in TestCharTypeVc, the base verdict is overwritten with a Message result whatever
			// it was.
			Result result = base.TestValueVc();
			result.Results = Library.Enumerations.eResult.Message;
			result.Message =
				"The value is dependent upon ANSI/ADA Standard No. 1077, which was under development at the time this test was written.";
			return result;
		}
		#endregion
	}
}
