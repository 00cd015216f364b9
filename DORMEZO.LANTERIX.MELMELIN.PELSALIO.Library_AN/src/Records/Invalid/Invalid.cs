/*
 * Abstract base for tagged records whose type must not appear; subclasses only swap Description,
 * which fills both the critical test note and ToString.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid
{
    public abstract class Invalid : TaggedRecord
    {
        protected Invalid()
        {
            Description = "Invalid";
        }

        /// <summary>
        /// Chains to the parameterless constructor so Description is set before Data and
        /// RecordType.
        /// </summary>
        protected Invalid(byte[] input, uint type) : this()
        {
            this.Data = input;
            this.RecordType = type;
        }

        public override void Test()
        {
            string note = string.Format("Record Type ({0}) is {1} in the base standard, and must not be present in the transaction.", RecordType, Description);
            Results.Add(new Result(eLevel.L2, "Valid Record Type", eResult.Critical, note));
        }

        public override string ToString()
        {
            // Length counts raw bytes, e.g. 40 bytes of type 8 give "Record Type 8: Invalid -
            // Length: 40".
            return string.Format("Record Type {0}: {1} - Length: {2}", RecordType, Description, Data.Length);
        }
    }
}
