/*
 * Builds and checks the PIV patron format of a CBEFF header as an ordered list of fourteen fields.
 * Parse checks the leading version byte and then creates each field in turn from the shared byte
 * array. GetTemplate instead builds fresh empty fields and lets each one fill in its default data.
 * The Specified properties look up the first field of a given type, giving the base class access
 * to the lengths, format owner, format type, biometric types and quality.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV;

public class Patron_Format_PIV : PatronFormat
{
    public Patron_Format_PIV() : base()
    {
        Fields = [];
        AvailableFields = [];
        Results = [];

        // ValidHeader holds the single byte 0x03, the same version byte Parse checks first.
        ValidHeader = [0x03];
    }

    public override eBIRType BIRType => eBIRType.CBEFFHeaderPatronFormatPIV;

    public override string Name => "CBEFF Header Patron Format PIV";

    public override Field? Specified_Bdb_Length => GetFirstFieldByType(typeof(BDB_Length));

    public override Field? Specified_Sb_Length => GetFirstFieldByType(typeof(SB_Length));

    public override Field? SpecifiedBiometricDataType => GetFirstFieldByType(typeof(BiometricDataType));

    public override Field? SpecifiedBiometricType => GetFirstFieldByType(typeof(BiometricType));

    public override Field? SpecifiedFormatOwner => GetFirstFieldByType(typeof(BDB_FormatOwner));

    public override Field? SpecifiedFormatType => GetFirstFieldByType(typeof(BDB_FormatType));

    public override Field? SpecifiedQuality => GetFirstFieldByType(typeof(BiometricDataQuality));

    public override void GetTemplate()
    {
        // Clearing first keeps a repeated call from doubling the field list.
        Fields.Clear();
        SetupAvailableFields();
        Fields.AddRange(AvailableFields);

        foreach (Field field in Fields)
            field.GetTemplate();
    }

    public override ulong Parse(byte[] data, ulong index)
    {
        StartIdx = index;
        Data = data;

        // A wrong first byte stops parsing. An error is logged at Parse level and the unchanged
        // index is returned, so no bytes count as consumed and no fields are added.
        if (Data[index] != 0x03)
        {
            Results.Add(new(Library.Enumerations.eLevel.Parse, "Parse Failed", Library.Enumerations.eResult.Error, $"Invalid Patron Header Version: expected 0x03 but found 0x{Data[index]:X2}"));
            return index;
        }

        // Each field is built at index plus Length, which is re-read for every field, so this
        // order must match the byte layout. The version byte comes first and is read here as a
        // field too.
        Fields.Add(new PatronHeaderVersion(Data, index + Length));
        Fields.Add(new SBH_SecurityOptions(Data, index + Length));
        Fields.Add(new BDB_Length(Data, index + Length));
        Fields.Add(new SB_Length(Data, index + Length));
        Fields.Add(new BDB_FormatOwner(Data, index + Length));
        Fields.Add(new BDB_FormatType(Data, index + Length));
        Fields.Add(new BiometricCreationDate(Data, index + Length));
        Fields.Add(new ValidityPeriod(Data, index + Length));
        Fields.Add(new BiometricType(Data, index + Length));
        Fields.Add(new BiometricDataType(Data, index + Length));
        Fields.Add(new BiometricDataQuality(Data, index + Length));
        Fields.Add(new Creator(Data, index + Length));
        Fields.Add(new FASC_N(Data, index + Length));
        Fields.Add(new Reserved(Data, index + Length));

        return index + Length;
    }

    public override void SetupAvailableFields()
    {
        // Clearing keeps repeated setup from listing fields twice. The order matches the one used
        // by Parse.
        AvailableFields.Clear();

        AvailableFields.Add(new PatronHeaderVersion());
        AvailableFields.Add(new SBH_SecurityOptions());
        AvailableFields.Add(new BDB_Length());
        AvailableFields.Add(new SB_Length());
        AvailableFields.Add(new BDB_FormatOwner());
        AvailableFields.Add(new BDB_FormatType());
        AvailableFields.Add(new BiometricCreationDate());
        AvailableFields.Add(new ValidityPeriod());
        AvailableFields.Add(new BiometricType());
        AvailableFields.Add(new BiometricDataType());
        AvailableFields.Add(new BiometricDataQuality());
        AvailableFields.Add(new Creator());
        AvailableFields.Add(new FASC_N());
        AvailableFields.Add(new Reserved());
    }
}
