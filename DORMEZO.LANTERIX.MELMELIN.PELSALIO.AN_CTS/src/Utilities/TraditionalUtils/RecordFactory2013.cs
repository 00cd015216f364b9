/*
 * Turns a record type number and its raw bytes into a TraditionalRecord under the 2013 rules,
 * returning the _An2013 classes and adding type 22. Numbers without a class fall back to a
 * classification driven by RecordInfo2013: deprecated first, then the reserved range, then
 * unsupported, otherwise undefined. Unlike the 2011 factory, neither member is virtual, so the
 * mapping cannot be changed by overriding in a subclass.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils
{
    using System.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Invalid;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type02;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type04;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type07;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type08;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type21;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type22;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type99;

    /// <summary>
    /// Registers each concrete record class that MakeRecord can return, including the four fallback
    /// classes, as known derived types for XmlSerializer when it handles this type; keeping this
    /// list in step with the cases below lets a new record class be recognised too.
    /// </summary>
    [XmlInclude(typeof(Type01_An2013))]
    [XmlInclude(typeof(Type02_An2013))]
    [XmlInclude(typeof(Type04_An2013))]
    [XmlInclude(typeof(Type07_An2013))]
    [XmlInclude(typeof(Type08_An2013))]
    [XmlInclude(typeof(Type09_An2013))]
    [XmlInclude(typeof(Type10_An2013))]
    [XmlInclude(typeof(Type11_An2013))]
    [XmlInclude(typeof(Type12_An2013))]
    [XmlInclude(typeof(Type13_An2013))]
    [XmlInclude(typeof(Type14_An2013))]
    [XmlInclude(typeof(Type15_An2013))]
    [XmlInclude(typeof(Type16_An2013))]
    [XmlInclude(typeof(Type17_An2013))]
    [XmlInclude(typeof(Type18_An2013))]
    [XmlInclude(typeof(Type19_An2013))]
    [XmlInclude(typeof(Type20_An2013))]
    [XmlInclude(typeof(Type21_An2013))]
    [XmlInclude(typeof(Type22_An2013))]
    [XmlInclude(typeof(Type98_An2013))]
    [XmlInclude(typeof(Type99_An2013))]
    [XmlInclude(typeof(ReservedRecord))]
    [XmlInclude(typeof(Deprecated))]
    [XmlInclude(typeof(Undefined))]
    [XmlInclude(typeof(Unsupported))]
    public class RecordFactory2013 : IRecordFactory
    {
        /// <summary>
        /// A fresh RecordInfo2013 is created on each read; the fallback path reads this property up
        /// to four times, once per table or bound it checks.
        /// </summary>
        public IRecordInfo RecInfo { get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordInfo2013(); } }

        /// <summary>
        /// Every path ends in a new record, so the result is never null; input goes unchanged to
        /// the selected constructor.
        /// </summary>
        public TraditionalRecord MakeRecord(uint recordType, byte[] input)
        {
            switch (recordType)
            {
                case 1:
                        return new Type01_An2013(input);
                case 2:
                        return new Type02_An2013(input);
                case 4:
                        return new Type04_An2013(input);
                case 7:
                        return new Type07_An2013(input);
                case 8:
                        return new Type08_An2013(input);
                case 9:
                        return new Type09_An2013(input);
                case 10:
                        return new Type10_An2013(input);
                case 11:
                        return new Type11_An2013(input);
                case 12:
                        return new Type12_An2013(input);
                case 13:
                        return new Type13_An2013(input);
                case 14:
                        return new Type14_An2013(input);
                case 15:
                        return new Type15_An2013(input);
                case 16:
                        return new Type16_An2013(input);
                case 17:
                        return new Type17_An2013(input);
                case 18:
                        return new Type18_An2013(input);
                case 19:
                        return new Type19_An2013(input);
                case 20:
                        return new Type20_An2013(input);
                case 21:
                        return new Type21_An2013(input);
                // Type 22 has a class only in this factory; the 2011 factory sends 22 through its
                // fallback checks instead.
                case 22:
                        return new Type22_An2013(input);
                case 98:
                        return new Type98_An2013(input);
                case 99:
                        return new Type99_An2013(input);
                // Types 3, 5 and 6 reach the same block as default, so they are classified by the
                // tables below like any unlisted number such as 23.
                case 3:
                case 5:
                case 6:
                default:
                    {
                        // ToList builds a list from DeprecatedTypes before Contains runs; the
                        // first matching check decides the class, so a deprecated number inside
                        // the reserved range becomes Deprecated.
                        if (RecInfo.DeprecatedTypes.ToList().Contains(recordType))
                        {
                            return new Deprecated(input, recordType);
                        }

                        // Inclusive range: with, say, ReservedMin 50 and ReservedMax 60, both 50
                        // and 60 yield ReservedRecord while 61 falls through to the unsupported
                        // check.
                        if (recordType >= RecInfo.ReservedMin && recordType <= RecInfo.ReservedMax)
                        {
                            return new ReservedRecord(input, recordType);
                        }

                        // Only numbers outside the deprecated list and the reserved range reach
                        // this test.
                        if (RecInfo.UnsupportedTaggedTypes.Contains(recordType))
                        {
                            return new Unsupported(input, recordType);
                        }

                        // A number in none of the tables still yields a record carrying that
                        // number, so callers get an Undefined object rather than null or an
                        // exception.
                        return new Undefined(input, recordType);
                    }
            }
        }
    }
}
