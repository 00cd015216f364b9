using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>DeviceType</c>.
    /// </summary>
    public class DeviceType : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>DeviceType</c> to initialize CTS record.
        /// </summary>
        public DeviceType()
        {
            // Device type takes two bytes. No template or AutoFix is defined, and its value is
            // never compared.
            FieldName = "Device Type";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>DeviceType</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public DeviceType(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Methods

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks, including the length, are the only real validation of this field.
            base.Test();

            // With an override set, no opaque result is added.
            if (OverrideData != null) 
                return;

            // An opaque result is always recorded, whatever the value is.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public static Result Value()
        {
            // the SDK says this is opaque...

            return AssertTest.Opaque(
                eLevel.L1, 
                "Value",
                "");
        }
        #endregion
    }
}
