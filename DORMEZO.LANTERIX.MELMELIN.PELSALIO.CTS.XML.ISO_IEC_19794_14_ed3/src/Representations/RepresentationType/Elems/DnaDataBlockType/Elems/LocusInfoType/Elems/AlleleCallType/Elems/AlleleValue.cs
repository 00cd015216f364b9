/*
 * Models one AlleleValue as a NonEmptyStringType. Test runs the base checks and then quality rule
 * R-118. R-118 adds two results every time: one for the presence check and one for the
 * character-pattern check. As a result, a single value can get an Ok from one check and a Critical
 * from the other.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems;

/// <summary>
/// A type that represents a single allele value
/// </summary>
public class AlleleValue : NonEmptyStringType
{
    /// <summary>
    /// Constructor
    /// </summary>
    public AlleleValue()
    {
        Results = [];
    }
    /// <summary>
    /// Constructor
    /// </summary>
    ///<param name="root">The XElement of AlleleValue.</param>
    ///<param name="typeSpecificPrefix">Type Specific Namespace Prefix.</param>
    public AlleleValue(XElement root, string typeSpecificPrefix) : this()
    {
        RootNode = root;
        Namespace = typeSpecificPrefix;
    }

    ///<inheritdoc/>
    public override void Test()
    {
        base.Test();
        R118_AlleleValueNotNullOrEmpty_HasAlphaNumericPeriodAsterisk();
    }
    private void R118_AlleleValueNotNullOrEmpty_HasAlphaNumericPeriodAsterisk()
    {
        // The empty check and the pattern check are independent, so an empty value gets two
        // Critical results. The pattern needs at least one character, so "" fails it as well.
        if(string.IsNullOrEmpty(Value))
            Results.Add(new(eLevel.L1
                , "Quality Check Plan R-118 - AlleleValue cannot be null or zero-length string, and must contain alphabets, digits, period (.), or asterisk (*)."
                , eResult.Critical
                , "AlleleValue was null or empty."
                ));
        else
            Results.Add(new(eLevel.L1
                    , "Quality Check Plan R-118 - AlleleValue cannot be null or zero-length string, and must contain alphabets, digits, period (.), or asterisk (*)."
                    , eResult.Ok
                    ));


        // In the verbatim string, the class admits letters, digits, period, backslash and
        // asterisk, each repeated one or more times over the whole value. For example, "9.3" and
        // "*" get Ok, while "X-1" gets Critical because of the hyphen.
        if(!Regex.Match(this.Value, @"^[A-Za-z0-9.\\\*]+$").Success)
            Results.Add(new(eLevel.L1
                , "Quality Check Plan R-118 - AlleleValue cannot be null or zero-length string, and must contain alphabets, digits, period (.), or asterisk (*)."
                , eResult.Critical
                , "AlleleValue does not contain alphabet, digits, period (.) or asterisk (*) based on the regular expression: ^[A-Za-z0-9.\\\\*]+$"
                ));
        else
            Results.Add(new(eLevel.L1
                , "Quality Check Plan R-118 - AlleleValue cannot be null or zero-length string, and must contain alphabets, digits, period (.), or asterisk (*)."
                , eResult.Ok
                , "AlleleValue does contain alphabet, digits, period (.) or asterisk (*) based on the regular expression: ^[A-Za-z0-9.\\\\*]+$"
                ));
    }
    /// <summary>
    /// Xml Information
    /// </summary>
    public static Xml_Information Info = new Xml_Information(
        "AlleleValue"
        , Xml_Namespace.DNADataRecord_ed3);
}
