/*
 * Parses the children of a TOTFields root and indexes each entry by TOT value and then by record
 * number. RemoveRow children are returned as they are; every other child is built as a TOTField
 * and filed in TOTFieldList. An entry that duplicates one already in its bucket is reported and
 * passed, together with the existing entry, to ListUtilities.Replace instead of being added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields
{
	[Serializable]
	public class TOTFields: MrtElement_Abs
	{
		#region Fields and Properties

		/// <summary>
		/// TOT value, then record number, then the entries in the order added; only
		/// RefineSubElement fills it, so the parameterless constructor leaves it empty.
		/// </summary>
		public readonly Dictionary<string, Dictionary<uint, List<TOTField>>> TOTFieldList =
				new Dictionary<string, Dictionary<uint, List<TOTField>>>();

		#endregion Fields and Properties

		public TOTFields(XElement rootElement, bool parseSubElements = true, bool logExceptions = true)
			:base(rootElement, false, parseSubElements,false, logExceptions)
		{
		}

		public TOTFields()
			:base()
		{
		}

		public override string ExpectedName { get { return ElementName; } }

		protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
		{
			refinedEle = null;
			if (ele == null)
			{
				return false;
			}
			else if (ele.Name.LocalName == RemoveRow.ElementName)
			{
				refinedEle = new RemoveRow(ele);
				return true;
			}
			else
			{
				// refinedEle is set before the key checks, so an entry lacking TOT or RecordNum is
				// still handed back, but with false, and is never indexed.
				TOTField tempTotField = new TOTField(ele);
				refinedEle = tempTotField;
				TOT tot = tempTotField.Ele_TOT;
				if (tot == null)
				{
					return false;
				}
				RecordNum recordNum = tempTotField.Ele_RecordNum;
				if (recordNum == null)
				{
					return false;
				}

				// Example: the first entry with TOT "A" and record 10 creates both levels, a later
				// one with another field number is appended, and one that also matches field
				// number and mnemonic counts as a duplicate.
				if (!TOTFieldList.ContainsKey(tot.Value))
				{
					TOTFieldList[tot.Value] = new Dictionary<uint, List<TOTField>> { { recordNum.Value, new List<TOTField>{tempTotField} } };
				}
				else if(!TOTFieldList[tot.Value].ContainsKey(recordNum.Value))
				{
					TOTFieldList[tot.Value][recordNum.Value] = new List<TOTField>{tempTotField};
				}
				else
				{
					List<TOTField> dupElements = TOTFieldList[tot.Value][recordNum.Value];
					TOTField existingEle = dupElements.FirstOrDefault(totFld => totFld.Duplicate(tempTotField));
					if(existingEle != null)
					{
						// If this logs instead of throwing, the bucket does not gain a second
						// copy, because the Add branch is skipped.
						LogOrThrowMrtException(new ElementIsUnpermittedDuplicateException(tempTotField, existingEle));
						ListUtilities.Replace(TOTFieldList[tot.Value][recordNum.Value], existingEle, tempTotField);
					}
					else
					{
						TOTFieldList[tot.Value][recordNum.Value].Add(tempTotField);
					}
				}
				return true;
			}
		}

		protected override void SetConditionallyMandatorySubElementNames()
		{
			base.SetConditionallyMandatorySubElementNames();
		}

		protected override void SetMandatorySubElementNames()
		{
			MandatorySubElementNames = new List<string>() { TOTField.ElementName };
		}

		public static string ElementName { get { return "TOTFields"; } }
	}
}
