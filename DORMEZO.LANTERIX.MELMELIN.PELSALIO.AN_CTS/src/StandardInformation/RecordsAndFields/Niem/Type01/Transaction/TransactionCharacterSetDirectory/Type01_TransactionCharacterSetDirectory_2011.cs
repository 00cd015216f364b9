/*
 * Models the transaction character set directory field (field 15, mnemonic DCS) and checks that
 * its name code agrees with its index code. The parsing constructor sets the field metadata and
 * marks the name and index codes as mandatory. It then calls Refine to turn each child node into
 * the matching typed element. Test runs the base checks and then a virtual hook that appends one
 * consistency result built by ConditionalCsiCsn. The 2013 subclass reuses all of this and
 * overrides only that hook, to change the test name.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCharacterSetDirectory.CharacterSetIndexCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCharacterSetDirectory.CharacterSetCommonNameCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCharacterSetDirectory.CharacterSetVersionIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCharacterSetDirectory
{
	[XmlInclude(typeof(Type01_CharacterSetCommonNameCode))]
	[XmlInclude(typeof(Type01_CharacterSetIndexCode))]
	[XmlInclude(typeof(Type01_CharacterSetVersionIdentification))]
	[XmlInclude(typeof(UndefinedElement))]
	public class Type01_TransactionCharacterSetDirectory_2011 : FieldTypeElement
	{
		public Type01_TransactionCharacterSetDirectory_2011() : base() { }
		public Type01_TransactionCharacterSetDirectory_2011(XElement root, uint recType) : base(root, recType)
		{
			// This overwrites the recType argument given to the base constructor, and the children
			// built by Refine take this value.
			RecordType = Type01PackageInformationRecord_2011.RecType;
			FieldNumber = 15;
			Mnemonic = "DCS";
			CardinalityMin = 0;
			CardinalityMax = 1;

			// The version identification is accepted by Refine but is not listed here, so it is
			// optional.
			MandatoryElements = new List<Xml_Information>
			{
				Type01_CharacterSetCommonNameCode.Info,
				Type01_CharacterSetIndexCode.Info
			};

			Refine();
		}
		public static new readonly Xml_Information Info = new Xml_Information("TransactionCharacterSetDirectory", Xml_Namespace.Biom);

		public sealed override void Refine()
		{
			foreach (XElement node in RootNode.Elements())
			{
				// Each child is compared by fully qualified name against the three known Info
				// values in turn, and the first match decides the type. A name that matches none
				// of them and is not SharedConstants.CommentId becomes an UndefinedElement.
				if (node.FullyQualifiedName() == Type01_CharacterSetCommonNameCode.Info.FullyQualifiedElementName)
				{ Elements.Add(new Type01_CharacterSetCommonNameCode(node, RecordType)); }
				else if (node.FullyQualifiedName() == Type01_CharacterSetIndexCode.Info.FullyQualifiedElementName)
				{ Elements.Add(new Type01_CharacterSetIndexCode(node, RecordType)); }
				else if (node.FullyQualifiedName() == Type01_CharacterSetVersionIdentification.Info.FullyQualifiedElementName)
				{ Elements.Add(new Type01_CharacterSetVersionIdentification(node, RecordType)); }
				else if (node.FullyQualifiedName() != SharedConstants.CommentId)
				{
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}

		public override void Test()
		{
			base.Test();

			// Add the CSN-Dependent or CSI_CSN tests
			AddConditionalCsiCsn();

		}

		/// <summary>
		/// Virtual so that a version can change the test name while reusing ConditionalCsiCsn. The
		/// 2011 field reports the result as CSN-Dependent.
		/// </summary>
		protected virtual void AddConditionalCsiCsn()
		{
			Results.Add(ConditionalCsiCsn("CSN-Dependent"));
		}

		/// <summary>
		/// Builds one L2 result. Its message starts with the rule text, then adds either which
		/// element is missing or the outcome of comparing the two values.
		/// </summary>
		protected Result ConditionalCsiCsn(string testNameStr)
		{
			string testName = testNameStr;
			Xml_Information CSN = Type01_CharacterSetCommonNameCode.Info;
			Xml_Information CSI = Type01_CharacterSetIndexCode.Info;
			StringBuilder res = new StringBuilder($"Element <{CSN.FullyQualifiedElementName}> value shall correspond to element <{CSI.FullyQualifiedElementName}> value as indicated in Table 4. ");

			// Check if CSN and CSI are present
			ValueElement csn = GetElementsByNameAndType<ValueElement>(CSN, false).FirstOrDefault();
			// FirstOrDefault takes only the first match, so any duplicate CSN or CSI child is
			// ignored. If either element is absent, an Error is returned before any value is read.
			ValueElement csi = GetElementsByNameAndType<ValueElement>(CSI, false).FirstOrDefault();

			if (csn == null) { return new Result(Library.Enumerations.eLevel.L2, testName, Library.Enumerations.eResult.Error, res.Append($"Element <{CSN.FullyQualifiedElementName}> is missing.").ToString()); }
			if (csi == null) { return new Result(Library.Enumerations.eLevel.L2, testName, Library.Enumerations.eResult.Error, res.Append($"Element <{CSI.FullyQualifiedElementName}> is missing.").ToString()); }


			// Each value is read using that element's own AllowWhiteSpace setting.
			string presentValue = csn.GetValueString(csn.AllowWhiteSpace);
			string csiValue = csi.GetValueString(csi.AllowWhiteSpace);

			// Test for Value dependence
			bool result;
			string message;
			string csiName = String.Empty;
			// Only index codes 0 to 4 map to a required name; for example, "3" requires UTF-8. Any
			// other string, including 128 to 999 or a non-numeric value, leaves csiName empty.
			switch (csiValue)
			{
				case "0":
					csiName = "ASCII";
					break;
				case "1":
					csiName = "8-bit ASCII";
					break;
				case "2":
					csiName = "UTF-16";
					break;
				case "3":
					csiName = "UTF-8";
					break;

				case "4":
					csiName = "UTF-32";
					break;

				default:    // Opaque
					break;
			}

			// An empty csiName means no mapping applies, so the test passes without looking at the
			// name code.
			if (csiName == String.Empty)
			{
				message = $"<{CSI.FullyQualifiedElementName}> value ({csiValue}) indicates that <{CSN.FullyQualifiedElementName}> {"is user-defined or reserved, so this test is Opaque (no restrictions)."}";
				result = true;
			}
			else
			{
				// This is an exact, case-sensitive match: with index 3, the name "utf-8" fails and
				// only "UTF-8" passes.
				result = presentValue.Equals(csiName);
				message = $"<{CSI.FullyQualifiedElementName}> value ({csiValue}) indicates that <{CSN.FullyQualifiedElementName}> {$"value ({presentValue}) shall equal ({csiName})."}";
			}


			// Only pass or fail is mapped here, because the missing-element cases have already
			// returned Error.
			Library.Enumerations.eResult ev = (result) ? Library.Enumerations.eResult.Ok : Library.Enumerations.eResult.Error;
			return new Result(Library.Enumerations.eLevel.L2, testName, ev, res.Append(message).ToString());
		}
	}

	[XmlInclude(typeof(Type01_CharacterSetCommonNameCode))]
	[XmlInclude(typeof(Type01_CharacterSetIndexCode))]
	[XmlInclude(typeof(Type01_CharacterSetVersionIdentification))]
	[XmlInclude(typeof(UndefinedElement))]
	public class Type01_TransactionCharacterSetDirectory_2013 : Type01_TransactionCharacterSetDirectory_2011
	{
		public Type01_TransactionCharacterSetDirectory_2013() : base() { }
		public Type01_TransactionCharacterSetDirectory_2013(XElement root, uint recType) : base(root, recType) {}
		/// <summary>
		/// Hides the inherited Info with the same name and namespace, so a lookup through either
		/// type gives the same element name.
		/// </summary>
		public static new readonly Xml_Information Info = new Xml_Information("TransactionCharacterSetDirectory", Xml_Namespace.Biom);
		/// <summary>
		/// Only the test name differs from the 2011 field; the check itself is unchanged.
		/// </summary>
		protected override void AddConditionalCsiCsn()
		{
			Results.Add(ConditionalCsiCsn("CSN-Value-Dependent"));
		}
	}
}
