/*
 * Models the two-byte reserved header field, built with the same constructor chaining as the other
 * header fields. DataValueContext reports the field's numeric value along with the rule that it
 * must be zero. Test adds an equal-to-zero assertion unless OverrideData is set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Header;
                      
public class Reserved : Field
{
    #region Construction
                  
    public Reserved()
    {
        this.FieldName = "Reserved";

        this.MinLength = 2;
        this.MaxLength = 2;

        this.SpecialType = eSpecial.None;
    }
    public Reserved(byte[] data, ulong index)
        : this() =>
        Data = Parse(data, index);

    #endregion

    /// <summary>
    /// The two NewLine values leave a blank line between the reported value and the rule.
    /// </summary>
    public override string DataValueContext =>
        $"Reserved Value: {NumericValue}." + 
        Environment.NewLine + 
        Environment.NewLine + 
        "Reserved field must be set to 0.";
    public override void Test()
    {
        base.Test();

        if (OverrideData != null)
            return;
                                            
        Results.Add(Value());
    }

    private Result Value()
    {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("14") + " - Reserved Value is Zero";

        // Any nonzero value, such as 1, fails this level L1 assertion.
        return AssertTest.Equal(eLevel.L1, assertion, Data, 0u);
    }
}
