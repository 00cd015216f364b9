/*
 * Defines the two-byte vertical line length field of an ISO/IEC 19794-4:2005 record, shows its
 * value as a pixel count, and adds one opaque level-1 result when tested.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Representation;

public class VerticalLineLength : Field
{
    #region Constructors

    public VerticalLineLength()
    {
        FieldName = "Vertical Line Length";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.ImageHeight;
    }

    /// <summary>
    /// Chains to the parameterless constructor so the name and length limits are set before Parse
    /// runs.
    /// </summary>
    public VerticalLineLength(byte[] data, ulong index) : this() => Data = Parse(data, index);

    #endregion

    #region Properties

    public override string DataValueContext
    {
        get
        {
            // Only exactly 1 is singular: 0 gives "0 pixels", 1 gives "1 pixel".
            string pixels = NumericValue == 1 ? string.Empty : "s";
            return $"{NumericValue} pixel{pixels} per vertical line.";
        }
    }

    #endregion

    #region Methods

    public override void Test()
    {
        base.Test();
        // With OverrideData set, only the base checks are recorded.
        if (OverrideData != null) return;
        Results.Add(Value());
    }

    private static Result Value()
    {
        // Any value is allowed, so clause 22.1 is recorded as opaque with empty detail.
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("22.1") + " - All Values Allowed";
        return AssertTest.Opaque(eLevel.L1, assertion, "");
    }

    #endregion
}
