/*
 * Splits a two-byte delta field into a 2-bit information type in the top bits and a 14-bit X
 * coordinate in the low bits. It shows both values in readable form. After the base field tests it
 * checks each value against its allowed range.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields;

public class DeltaInformationType_XCoordinate : Field
{
    #region Constructors
    public DeltaInformationType_XCoordinate()
    {
        this.FieldName = "Delta - Delta Information Type / X Coordinate";
        // The two bytes give the 16 bits that the shift and mask below divide between the two
        // values.
        this.MinLength = 2;
        this.MaxLength = 2;

        this.SpecialType = Binary.Enumerations.eSpecial.None;
    }

    public DeltaInformationType_XCoordinate(byte[] data, ulong index)
        : this()
    {
        this.Data = Parse(data, index);
    }
    #endregion

    #region Properties
    public override string DataValueContext
    {
        get
        {
            // Only 0 and 1 have their own text, so 2 and 3, which the top two bits can also hold,
            // get the invalid message.
            string description = DeltaInformationType switch
            {
                0 => "No Angular Information is present for the delta type.",
                1 => "Delta Has Angular Information.",
                _ => "Delta Information Type was not a valid value."
            };

            return "Delta Information Type: " + description + Environment.NewLine
                + Environment.NewLine + $"X Coordinate is: {X_Coordinate}";
        }
    }

    public uint DeltaInformationType
    {
        get
        {
            // Keeps the top two bits, so 0x4005 gives an information type of 1.
            return NumericValue >> 14;
        }
    }

    public uint X_Coordinate
    {
        get
        {
            // Keeps the low 14 bits, so 0x4005 gives an X coordinate of 5, and X ranges from 0 to
            // 16383.
            return NumericValue & 0x3FFF;
        }
    }
    #endregion

    #region Methods
    public override void Test()
    {
        base.Test();

        // When override data is set, both range checks below are skipped.
        if (OverrideData != null)
            return;

        Results.Add(this.DeltaInformationTypeValue());

        Results.Add(this.XCoordinateValue());
    }

    private Result DeltaInformationTypeValue()
    {
        string assertion = ISO_IEC_19794_2.GetFormattedAssertion("37") + " - Delta Information Type Value Within Range";
        // Information types 2 and 3 fall outside 0 to 1 and so fail this level L1 check.
        return AssertTest.InclusiveRange(eLevel.L1, assertion, this.DeltaInformationType, 0u, 1u);
    }

    private Result XCoordinateValue()
    {
        string assertion = ISO_IEC_19794_2.GetFormattedAssertion("38") + " - X Coordinate Value Within Range";
        return AssertTest.InclusiveRange(eLevel.L1, assertion, this.X_Coordinate, 0u, 0x3FFFu);
    }

    #endregion
}
