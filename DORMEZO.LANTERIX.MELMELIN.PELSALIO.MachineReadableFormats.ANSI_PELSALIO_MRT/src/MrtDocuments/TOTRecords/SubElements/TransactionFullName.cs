/*
 * Wraps one XML element holding a transaction's full name as text, read through the base class's
 * raw-value reader. HasValidValue reports only whether that read succeeds. PreparseData stores the
 * text in Value either way, and the TOT records processor reads Value to list the names of
 * consolidated records.
 */
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords.SubElements
{
	[Serializable]
	public class TransactionFullName : MrtElement_Abs
	{
		private string _value;
		public string Value
		{
			get { return _value; }
			protected set { _value = value; }
		}

		public static string ElementName
		{
			get { return "TransactionFullName"; }
		}

		public override string ExpectedName
		{
			get { return ElementName; }
		}

		public override bool HasValidValue
		{
			get
			{
				string s;
				return GetValueRaw(out s, true);
			}
		}

		/// <summary>
		/// With parseValues set, construction parses and PreparseData fills Value.
		/// </summary>
		public TransactionFullName(XElement transactionFullName, bool parseValues = true)
				 : base(transactionFullName, parseValues)
		{
		}

		/// <summary>
		/// The result of GetValueRaw is ignored, so Value is set even when HasValidValue would be
		/// false.
		/// </summary>
		public override void PreparseData()
		{
			string s;
			GetValueRaw(out s, true);
			Value = s;
		}
	}
}
