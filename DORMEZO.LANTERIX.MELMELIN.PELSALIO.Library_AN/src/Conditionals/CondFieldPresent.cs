/*
 * Checks whether a record holds a field with the number given to the constructor, and negate flips
 * which outcome passes. Each read of Status asks the record for a fresh count and stores it, and
 * ListResults reports that stored count. A null record counts as zero occurrences.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals
{
    /// <summary>
    /// Passes when the record holds at least one field with the given number; with negate set,
    /// passes when it holds none.
    /// </summary>
    public class CondFieldPresent : IConditional
    {
        private readonly IRecord _theRecord;
        private readonly uint _recNum, _fldNum;
        /// <summary>
        /// Count from the most recent Status read; it stays 0 until Status is first read.
        /// </summary>
        private uint _numPresent;
        private readonly string _fldTitle;
        private readonly bool _present;

        public CondFieldPresent(IRecord record, uint recordNumber, uint fieldNumber, bool negate = false)
        {
            _present = !negate;
            _theRecord = record;
            _recNum = recordNumber;
            _fldNum = fieldNumber;
            // The field number is padded to three digits, so record 2, field 5 gives "2.005".
            _fldTitle = string.Format("{0}.{1:000}", _recNum, _fldNum);
        }

        public string                   PassDescription => _present ? $"Field {_fldTitle} is present" : $"Field {_fldTitle} is not present";

        /// <summary>
        /// Status == _present holds exactly when the field occurs at least once, whether or not
        /// negate is set. The message therefore reports presence, not pass or fail, and reading
        /// Status here refreshes _numPresent first.
        /// </summary>
        public List<string>             ListResults =>
            new List<string>
            {
                Status == _present  ?  $"Field {_fldTitle} occurs {_numPresent} {(_numPresent == 1 ? "time" : "times")}"
                        :  string.Format(ConditionalMessage.StatementNotPresent, $"Field {_fldTitle}")
            };

        public bool Status
        {
            get
            {
                _numPresent = _theRecord?.CountFieldsByNumber(_fldNum) ?? 0;

                // With negate set and a count of 0: (0 >= 1) is false, which equals _present
                // (false), so the condition passes.
                return (_numPresent >= 1) == _present;
            }
        }
    }
}
