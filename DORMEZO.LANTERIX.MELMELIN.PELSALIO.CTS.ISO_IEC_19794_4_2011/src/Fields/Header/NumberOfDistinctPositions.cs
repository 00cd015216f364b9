using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Header;

/// <summary>
/// This class represents field 6 - Number of Distinct Finger/Palm Positions from ISO_IEC_19794_4.
/// </summary>
public class NumberOfDistinctPositions : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public NumberOfDistinctPositions() {
        FieldName = "Number of Distinct Finger/Palm Positions";
        MinLength = 1;
        // One byte, so the largest possible value is 255.
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public NumberOfDistinctPositions(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }

    public override string DataValueContext => $"{NumericValue} distinct position{(NumericValue == 1 ? string.Empty : "s")}.";

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        if (OverrideData != null) return;

        Results.Add(Value());
    }

    public override XElement ToXElement() => Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "NumberOfDistinctPositions", Xml_Namespace.FingerImageRecord.Uri, NumericValue);

    private Result Value() {
        // The label is TestType.Member, but the check below is a range test.
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("6.1") + @": " + TestType.Member;
        // Inclusive 1..255: only 0 fails, because one byte cannot exceed 255.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 1u, 255u, true);
    }
}
