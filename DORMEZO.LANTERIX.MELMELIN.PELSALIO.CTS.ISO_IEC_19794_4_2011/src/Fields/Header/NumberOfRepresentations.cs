using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Header;

/// <summary>
/// This class represents field 4 - Number of Representations from ISO_IEC_19794_4.
/// </summary>
public class NumberOfRepresentations : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public NumberOfRepresentations() {
        FieldName = "Number of Representations";
        MinLength = 2;
        MaxLength = 2;
        // The NumberOfRepresentations special type lets other parts of the record find this count.
        SpecialType = eSpecial.NumberOfRepresentations;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public NumberOfRepresentations(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Singular wording is used only for exactly 1.
    /// </summary>
    public override string DataValueContext => $"{NumericValue} representation{(NumericValue == 1 ? string.Empty : "s")}.";
    
    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        if (OverrideData != null) return;

        Results.Add(Value());
    }

    private Result Value() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("4.1") + @": " + TestType.WithinRange;
        // Inclusive 1..672: zero representations fails, and so does 673.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 672u, true);
    }
}
