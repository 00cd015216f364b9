/*
 * Wraps the CharacterSetCommonNameCode element of the Biom namespace as a value element whose
 * allowed values are described by Info_01_015_CSN_2011. It adds no parsing or tests of its own and
 * leaves both to the ValueElement base.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;



using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;

using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCharacterSetDirectory.CharacterSetCommonNameCode
{
	public class Type01_CharacterSetCommonNameCode : ValueElement
	{
		public Type01_CharacterSetCommonNameCode() : base() {}
		public Type01_CharacterSetCommonNameCode(XElement root, uint recType) : base(root, recType) {}
		/// <summary>
		/// The directory field's Refine reads this static value by type name to decide which child
		/// nodes become this class.
		/// </summary>
		public static new readonly Xml_Information Info = new Xml_Information("CharacterSetCommonNameCode", Xml_Namespace.Biom);
		public override ValueDescriptions ValueDescriptions
		{
			get
			{
				// Each read of the property builds a new description object, so two reads never
				// return the same instance.
				return new Info_01_015_CSN_2011();
			}
		}
	}
}
