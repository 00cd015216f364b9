/*
 * Holds a field reference with its value tests, raw condition text and condition type, all set by
 * the constructor and changeable afterwards only from this class or a subclass.
 */
using System;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    [Serializable]
    public class FieldRefValueTests
    {
        #region Properties

        public string FldRef { get; protected set; }

        public string RawCondition { get; protected set; }

        public eDependConditionType Type { get; protected set; }

        public List<ValueTest> ValueTests { get; protected set; }

        #endregion

        #region Constructor(s)

        public FieldRefValueTests(string fieldRef, List<ValueTest> valueTests, string rawCond, eDependConditionType type)
        {
            // Arguments are stored as given without checks, and ValueTests shares the caller's
            // list rather than a copy.
            FldRef = fieldRef;
            ValueTests = valueTests;
            RawCondition = rawCond;
            Type = type;

        }

        #endregion //Constructor(s)
    }

}
