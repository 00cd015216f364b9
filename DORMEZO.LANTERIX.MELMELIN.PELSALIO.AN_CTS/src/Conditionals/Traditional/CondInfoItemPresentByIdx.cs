using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

// ReSharper disable CheckNamespace

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional
{
	/// <summary>
	/// This checks to see if an information item is present or not.
	/// </summary>
	public class CondInfoItemPresentByIdx : IConditional
	{
		private readonly int _iiIdx;
		private readonly string _iiTitle;
		private readonly bool _negate;
		private readonly int _numPresent;
		private readonly int _sfIdx;
		private readonly TraditionalField _theField;

		/// <summary>
		/// Check to see if an information item is present or not.
		/// </summary>
		/// <param name="fld">The field it is present in.</param>
		/// <param name="sfIdx">The subfield it is present in.</param>
		/// <param name="iiIdx">The item it is present in.</param>
		/// <param name="mnem">The mnemonic for the result output.</param>
		/// <param name="negate">The value to return if the item is present.</param>
		public CondInfoItemPresentByIdx(TraditionalField fld, int sfIdx, int iiIdx, string mnem, bool negate = false)
		{
			_theField = fld;
			_negate = negate;
			if(fld == null)
			{
				// With no field the raw mnemonic becomes the title and the item counts as absent,
				// so Status passes only when negate is true.
				_iiTitle = mnem;
				_numPresent = 0;
				return;
			}
			_sfIdx = sfIdx;
			_iiIdx = iiIdx;
			// For example record type 2, field 5 and mnemonic "IDC" give "2.005-IDC"; with no
			// mnemonic the suffix is dropped.
			_iiTitle = string.Format("{0}.{1:000}{2}", fld.RecordType, fld.FieldNumber,
				(string.IsNullOrEmpty(mnem) ? string.Empty : string.Format("-{0}", mnem)));
			// The count is only ever 0 or 1; a null or empty item counts as absent, and an
			// out-of-range index goes to GetInformationItemAt without any check here.
			_numPresent = fld.GetInformationItemAt<InformationItem>(sfIdx, iiIdx).InformationItemIsNullOrEmpty() ? 0 : 1;
		}

		/// <summary>
		/// The statement description that the user should see if the statement passes.
		/// </summary>
		public string PassDescription
		{
			get { return string.Format("{0} {1} present", _iiTitle, _negate ? "is not" : "is"); }
		}

		/// <summary>
		/// The list of information in the statement that the user should see if the statement passes.
		/// </summary>
		public List<string> ListResults
		{
			get
			{
				return new List<string> { string.Format("{0} {1} present", _iiTitle, _numPresent > 0 ? "is" : "is not") };
			}
		}

		/// <summary>
		/// Check if the numPresent is as expected.
		/// </summary>
		public bool Status
		{
			get { return _negate ?  _numPresent == 0 : _numPresent > 0; }
		}
	}
}
