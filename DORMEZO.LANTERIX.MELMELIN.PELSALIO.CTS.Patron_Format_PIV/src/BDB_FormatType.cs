/*
 * Describes a two-byte field telling which kind of biometric format the data block holds. It
 * labels known codes and adds one opaque result when tested. The data constructor parses at the
 * given index through the inherited Parse.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Patron_Format_PIV.Fields;

public class BDB_FormatType : Field
{
    public BDB_FormatType() : base()
    {
        FieldName = "BDB Format Type";
        MinLength = 2;
        MaxLength = 2;
        SpecialType = eSpecial.None;
    }

    public BDB_FormatType(byte[] data, ulong index) : this()
    {
        Data = Parse(data, index);
    }

    public override string DataValueContext
    {
        get
        {
            // Four codes map to fingerprint image, fingerprint template, iris image and facial
            // image. Any unlisted value gives an empty label rather than an error.
            return NumericValue switch
            {
                0x0401 => "The reported BDB Format Type is Fingerprint Image.",
                0x0201 => "The reported BDB Format Type is Fingerprint Template.",
                0x0009 => "The reported BDB Format Type is Iris Image.",
                0x0501 => "The reported BDB Format Type is Facial Image.",
                _ => string.Empty
            };
        }
    }

    public override void Test()
    {
        base.Test();

        if (OverrideData is not null)
            return;

        Results.Add(Value());
    }

    private static Result Value() => AssertTest.Opaque(Library.Enumerations.eLevel.L2, "Value", "");
}
