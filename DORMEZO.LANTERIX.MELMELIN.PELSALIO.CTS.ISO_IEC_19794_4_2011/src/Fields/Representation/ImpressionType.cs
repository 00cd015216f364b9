/*
 * Handles a one-byte impression code. The test accepts a fixed list, 0 to 15 and 20 to 29, and
 * rejects 16 to 19 and anything above 29. DataValueContext gives a description for every accepted
 * code; reserved codes (20 to 23 and 25 to 27) share one reserved text, and rejected codes get an
 * empty string. ToXElement uses a separate name switch. That switch has no entries for the
 * reserved codes, so they are written as "Unknown", the same as code 29 and any rejected code.
 * Adding a code means changing all three places: the description switch, the name switch and the
 * members list.
 */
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation;

/// <summary>
/// This class represents field 20 - Impression Type from ISO_IEC_19794_4.
/// </summary>
public class ImpressionType : Field {
    /// <summary>
    ///     Default constructor.
    /// </summary>
    public ImpressionType() {
        FieldName = "Impression Type";
        MinLength = 1;
        // A single byte limits the value to 0 to 255 before the membership check runs.
        MaxLength = 1;
        SpecialType = eSpecial.None;
    }

    /// <summary>
    ///     Create a class with Binary data input.
    /// </summary>
    /// <param name="data">data from bytes</param>
    /// <param name="index">index to start at</param>
    public ImpressionType(byte[] data, ulong index) : this() {
        Data = Parse(data, index);
    }

    /// <summary>
    /// Codes 16 to 19 and those above 29 fall to the empty-string case; they are the same values
    /// the members list in Value() rejects.
    /// </summary>
    public override string DataValueContext => NumericValue switch {
        0 => "Live-scan plain.",
        1 => "Live-scan rolled.",
        2 => "Nonlive-scan plain.",
        3 => "Nonlive-scan rolled.",
        4 => "Latent impression.",
        5 => "Latent tracing.",
        6 => "Latent photo.",
        7 => "Latent lift.",
        8 => "Live-scan swipe.",
        9 => "Live-scan vertical roll.",
        10 => "Live-scan palm.",
        11 => "Nonlive-scan palm.",
        12 => "Latent palm impression.",
        13 => "Latent palm tracing.",
        14 => "Latent palm photo.",
        15 => "Latent palm lift.",
        20 => "Reserved by SC 37 for future use.",
        21 => "Reserved by SC 37 for future use.",
        22 => "Reserved by SC 37 for future use.",
        23 => "Reserved by SC 37 for future use.",
        24 => "Live-scan optical contactless plain.",
        25 => "Reserved by SC 37 for future use.",
        26 => "Reserved by SC 37 for future use.",
        27 => "Reserved by SC 37 for future use.",
        28 => "Other.",
        29 => "Unknown.",
        _ => string.Empty
    };

    /// <summary>
    ///     Run through test assertions.
    /// </summary>
    public override void Test() {
        base.Test();

        // An overridden value records only the base results.
        if (OverrideData != null) return;

        Results.Add(Value());
    }

    /// <summary>
    /// The XML output gets the name from MapNumericToString, so it can differ from the
    /// human-readable text; for example, code 8 is described as a swipe but written as
    /// "LiveScanVerticalSwipe".
    /// </summary>
    public override XElement ToXElement() => Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "Impression", Xml_Namespace.FingerImageRecord.Uri, MapNumericToString(NumericValue));

    private static string MapNumericToString(uint value) {
        // Only 0 to 15, 24, 28 and 29 have their own names. Reserved code 22, out-of-range code 17
        // and code 29 all produce "Unknown".
        return value switch {
            0 =>  "LiveScanPlain",
            1 => "LiveScanRolled",
            2 => "NonLiveScanPlain",
            3 => "NonLiveScanRolled",
            4 => "LatentImpression",
            5 => "LatentTracing",
            6 => "LatentPhoto",
            7 => "LatentLift",
            8 => "LiveScanVerticalSwipe",
            9 => "LiveScanVerticalRoll",
            10 => "LiveScanPalm",
            11 => "NonLiveScanPalm",
            12 => "LatentPalmImpression",
            13 => "LatentPalmTracing",
            14 => "LatentPalmPhoto",
            15 => "LatentPalmLift",
            24 => "LiveScanOpticalContactPlain",
            28 => "Other",
            29 => "Unknown",
            _ => "Unknown"
        };
    }

    private Result Value() {
        string assertion = ISO_IEC_19794_4.GetFormattedAssertion("20") + @": " + TestType.Member;
        // The membership is listed value by value because the valid codes are not one range: 17
        // fails here, while reserved 22 passes even though its XML name is "Unknown".
        UInt32[] members = [0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29];
        // MemberOf checks Data against the list, rather than a min/max range as the neighbouring
        // fields do.
        return AssertTest.MemberOf(eLevel.L1, assertion, Data, members);
    }
}
