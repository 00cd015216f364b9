using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Header;

/// <summary>
/// This class represents field 5 - Certification Flag from ISO_IEC_19794_4.
/// </summary>
public class CertificationFlag : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public CertificationFlag() {
        FieldName = "Certification Flag";
        MinLength = 1;
        MaxLength = 1;
        // One byte used as a flag.
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public CertificationFlag(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Any value other than 0 or 1 gets an empty description. The range check reports it.
    /// </summary>
    public override string DataValueContext => NumericValue switch {
        0 => "No Representation contains a certification block.",
        1 => "All Representations contains a certification block.",
        _ => string.Empty
    };

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        if (OverrideData != null) return;

        Results.Add(Value());
    }

    private Result Value() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("5.1") + @": " + TestType.WithinRange;
        // Inclusive 0..1, so only the two described values pass.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0u, 1u);
    }
}
