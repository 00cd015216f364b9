using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

// ReSharper disable CheckNamespace

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional
{
	/// <summary>
	/// Verify that the number of records of the record type (i.e., count) satisfies the count constraint.
	/// If compareType is 0, then count must equal the constraint, if positive greater than it, if negative less than it.
	/// If negate is true, the comparison is negated.
	/// </summary>
	public class CondRecordCount : IConditional
	{
		private readonly int _compareType;
		private readonly uint _countConstraint;
		private readonly bool _equalToPasses;
		private readonly bool _negate;
		private readonly int _numPresent;
		private readonly string _recTitle;

		/// <summary>
		/// Construct the record count conditional.
		/// </summary>
		/// <param name="trans">The transaction.</param>
		/// <param name="recType">The record type.</param>
		/// <param name="countConstraint">The count to compare against.</param>
		/// <param name="compareType">How to compare value (0 =, 1 >, -1 <).</param>
		/// <param name="equalToPasses">A flag to tell whether equal to passes.</param>
		/// <param name="negate">Set to true to negate the assertion.</param>
		public CondRecordCount(TraditionalTransaction trans, uint recType, uint countConstraint,
			int compareType = 0, bool equalToPasses = true, bool negate = false)
		{
			// A null transaction or record list counts as zero records, so an equal-to-zero or
			// less-than check can still pass.
			_numPresent = trans == null || trans.Records == null ? 0 : trans.Records.Count(rec => rec.RecordType == recType);
			_equalToPasses = equalToPasses;
			_negate = negate;
			_countConstraint = countConstraint;
			_compareType = compareType;
			_recTitle = string.Format("Type-{0}", recType);
		}

		/// <summary>
		/// The statement description that the user should see if the statement passes.
		/// </summary>
		public string PassDescription
		{
			get
			{
				string compareStr = _compareType > 0 ? "greater than" : _compareType == 0 ? "equal to" : "less than";
				// The "or equal to" wording only applies to greater and less comparisons; an equal
				// comparison already says "equal to".
				if (_equalToPasses && _compareType != 0)
				{
					compareStr += " or equal to";
				}
				if(_negate)
				{
					compareStr = "not " + compareStr;
				}
				return string.Format("The number of {0} records present is {1} {2}", _recTitle, compareStr,
					_countConstraint);
			}
		}

		/// <summary>
		/// The list of information in the statement that the user should see if the statement passes.
		/// </summary>
		public List<string> ListResults
		{
			get
			{
				var retVal = new List<string>
				{
					string.Format("Record {0} occurs {1} {2}", _recTitle, _numPresent, _numPresent == 1 ? "time" : "times")
				};
				return retVal;
			}
		}

		/// <summary>
		/// Check if the numPresent is as expected.
		/// </summary>
		public bool Status
		{
			get
			{
				bool retVal = false;
				if(_equalToPasses)
				{
					// The int count is compared with the uint constraint after both are widened to
					// long, so a zero count against a large constraint does not wrap around.
					retVal = _numPresent == _countConstraint;
				}
				// An exact match that already passed ends the check, so equality is OR'ed with the
				// strict comparison below.
				if (retVal) return !_negate;

				// When compareType is 0 the result comes only from the equality test above, so
				// equalToPasses false with compareType 0 always fails unless negated.
				if(_compareType != 0)
				{
					// Negation applies to the combined result, for example "not greater than or
					// equal to 3" passes only on fewer than 3.
					retVal = _compareType > 0 ? _numPresent > _countConstraint : _numPresent < _countConstraint;
				}
				return _negate ? !retVal : retVal;
			}
		}
	}
}
