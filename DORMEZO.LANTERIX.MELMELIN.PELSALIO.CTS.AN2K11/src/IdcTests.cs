using eIDCTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers.IdcHelper.eIDCTypes;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K11
{
    /// <summary>
    /// Transaction-level IDC tests of a traditional transaction (field 2 of every record other than
    /// Type-1): IDC values start at 0 and are sequential, records sharing an IDC hold comparable
    /// biometric types, and image records sharing an IDC have equal dimensions.
    /// </summary>
    public class IdcTests
    {
        private static readonly IdcComparer Comparer = new IdcComparer();
        private readonly List<TraditionalRecord> _records;

        public IdcTests(List<TraditionalRecord> records)
        {
            _records = records ?? new List<TraditionalRecord>();
        }

        /// <summary>
        /// The records whose IDC (field 2) holds the given value.
        /// </summary>
        public List<TraditionalRecord> GetIdcRecords(uint idc)
        {
            return _records.Where(rec => rec.RecordType != 1 && rec.Fields.Any(fld => fld.FieldNumber == 2 && NumericValue(fld) == idc)).ToList();
        }

        /// <summary>
        /// Text of a field: the first information item of a tagged field; empty when there is none.
        /// </summary>
        private static string ValueString(TraditionalField field)
        {
            var item = (field as TaggedField)?.SubFields.FirstOrDefault()?.InformationItems.FirstOrDefault();
            return item == null ? string.Empty : item.GetValueString();
        }

        /// <summary>
        /// Unsigned value of a field (binary fields by their bytes, tagged fields by their text); 0
        /// when there is none.
        /// </summary>
        private static uint NumericValue(TraditionalField field)
        {
            uint value;
            var binary = field as BinaryField;
            if (binary != null)
            {
                return binary.GetValueUint(out value, false) ? value : 0;
            }
            return uint.TryParse(ValueString(field), out value) ? value : 0;
        }

        /// <summary>
        /// Stores various information for fingerprints, and also the field of origin and type for faville information.
        /// </summary>
        private struct IdcInfo
        {
            /// <summary>
            /// Position Code
            /// </summary>
            internal uint CompareVal;

            /// <summary>
            /// Field from which the information was pulled.
            /// </summary>
            internal TraditionalField IdcField;
            /// <summary>
            /// SmtVal is set only for non-face Type-10 records and holds the text of field 10.040.
            /// For every other record it stays null.
            /// </summary>
            internal string SmtVal;
            internal eIDCTypes Type;

            /// <summary>
            /// For Minutiae, etc.
            /// </summary>
            /// <param name="theField"></param>
            /// <param name="theType"></param>
            /// <param name="theVal"></param>
            /// <param name="smt"></param>
            internal IdcInfo(TraditionalField theField, eIDCTypes theType, uint theVal = 0, string smt = null)
            {
                // IdcInfo is a struct, so copies made by foreach or First() still point at the
                // same Field. Results added through any copy land on that one field.
                IdcField = theField;
                Type = theType;
                CompareVal = theVal;
                SmtVal = smt;
            }
        }

        /// <summary>
        /// Idcs Start at 0 -> n
        /// </summary>
        /// <returns></returns>
        public Result SequentialIdcValues()
        {
            // With no IDC fields at all the test fails. The first value must be 0, and each later
            // value may repeat or be at most one above the highest seen. For example, 0, 1, 1, 2
            // passes and 0, 2 fails.
            var idcValues = GetIdcValues();
            if (idcValues.Count == 0)
            {
                return new Result(eLevel.L2, "xx.002-IDCSeqValues", eResult.Error);
            }
            if (idcValues[0] != 0)
            {
                return new Result(eLevel.L2, "xx.002-IDCSeqValues", eResult.Error,
                                  string.Format("The First IDC Value Is {0}, But 0 Is Required.", idcValues[0]));
            }
            var largestIdc = 0; // since IDC's always start at 0
            foreach (var idc in idcValues)
            {
                if (idc > largestIdc + 1)
                {
                    return new Result(eLevel.L2, "xx.002-IDCSeqValues", eResult.Error,
                            string.Format("{0} Is Not Sequential From Previous Largest IDC Value {1}.",
                                          idc, largestIdc));
                }

                if (idc <= largestIdc)
                {
                    continue;
                }

                //Means idc is only 1 greater than largestIdc.
                largestIdc++; // Next Value For Sequentiality
            }
            //We found no errors, so it is okay in this sequences at Level2
            return new Result(eLevel.L2, "xx.002-IDCSeqValues", eResult.Ok);
        }

        /// <summary>
        /// Make sure that any non-SAME records that share an IDC value are significant also
        /// check for disallowed mixing of IDC sharing (general basic sanity check functionality)
        /// </summary>
        /// <returns></returns>
        public Result MatchingIdcHaveComparableBiometricTypes()
        {
            var finalResult = eResult.Ok;
            var IDCValues = GetIdcValues();

            // Equal counts mean no IDC value repeats. For example, the values 0, 1, 1 give a count
            // of 3 against 2 distinct values, so the comparison goes ahead.
            if (IDCValues.Count() == IDCValues.Distinct().Count())
            {
                //There are no common IDC's
                return new Result(eLevel.L2, "xx.002-IDCRelate", eResult.Ok, "No Matching IDC Values");
            }
            //Get a list of the IDC's and the Field that they are from
            var idcFldRecs = _records.Where(rec => rec.RecordType != 1)
                                    .SelectMany(
                                        rec =>
                                        rec.Fields.Where(fld => fld.FieldNumber == 2), (rec, fld) => new KeyValuePair<TraditionalRecord, TraditionalField>(rec, fld)).ToList();

            // The values are grouped by IDC. Groups of one are skipped during comparison.
            var idcOccur = IDCValues.GroupBy(x => x);


            //More than one use of IDC, process the IDC Values
            finalResult = CompareAllIdcFields("xx.002-IDCRelate", finalResult, idcFldRecs, idcOccur);

            return new Result(eLevel.L2, "xx.002-IDCRelate", finalResult);
        }


        /// <summary>
        /// Make sure that Similar Media images are of the same Height/Width, and
        /// That smaller media is not used by itself, without larger media of same IDC
        /// One Image Record will always be smaller but if there is a Greater Dimension defined, 
        /// There MUST be a Lesser One!. (or multiple ones)
        /// </summary>
        /// <returns></returns>
        public Result SameIdcImgDimEqual(IRecordInfo recInfo)
        {
            var finalResult = eResult.Ok;
            var idcValues = GetIdcValues();

            if (idcValues.Count() == idcValues.Distinct().Count())
            {
                //There are no common IDC's
                return new Result(eLevel.L2, "xx.002-SameDimension", eResult.Ok, "No Matching IDC Values");
            }

            //Get a list of the IDC's and the Field that they are from
            var idcFldRecs = _records.Where(rec => rec.RecordType != 1)
                                    .SelectMany(
                                        rec =>
                                        rec.Fields.Where(fld => fld.FieldNumber == 2), (rec, fld) => new KeyValuePair<TraditionalRecord, TraditionalField>(rec, fld)).ToList();
            //Only Select equal Image Field Recs
            var idcImgRecs = idcFldRecs.Where(set => ((RecordInfo2011)recInfo).ImageTypes.Contains(set.Key.RecordType)).Select(set => set).ToList();

            //Get the keys
            var idcImgRecKeys = idcImgRecs.Select(fldRec => NumericValue(fldRec.Value)).ToList();


            var idcOccur = idcImgRecKeys.GroupBy(x => x);

            // If every image IDC is unique the test passes, even when non-image records share
            // values.
            if (idcOccur.All(num => num.Count() == 1))
            {
                //No image records by themselves with matching IDC's
                //- Great can continue!
                return new Result(eLevel.L2, "xx.002-SameDimension", eResult.Ok, "No Image Records With Matching IDC Values");
            }

            //More than one use of IDC, process the IDC Values
            finalResult = CheckEqIdcImgDims("xx.002-SameDimension", finalResult, idcImgRecs, idcOccur);

            return new Result(eLevel.L2, "xx.002-SameDimension", finalResult);
        }

        private List<uint> GetIdcValues()
        {
            // Type-1 is left out, and the values follow record order. SequentialIdcValues depends
            // on that order.
            return (from rec in _records.Where(theRec => theRec.RecordType != 1)
                    from fld in rec.Fields.Where(theFld => theFld.FieldNumber == 2)
            select NumericValue(fld)).ToList<uint>();
        }

        /// <summary>
        /// Gather IDCInfo for each record and IDC field pair
        /// </summary>
        /// <param name="fldRecs"></param>
        /// <param name="list"></param>
        private static void GetIdcInfo(IEnumerable<KeyValuePair<TraditionalRecord, TraditionalField>> fldRecs, ICollection<IdcInfo> list)
        {
            foreach (var fldRecordsDic in fldRecs)
            {
                switch (fldRecordsDic.Key.RecordType)
                {
                    // Type-4 takes its position from only the first byte of field 4.
                    case 4:
                        var fingerPositionData = fldRecordsDic.Key.GetFirstOccurrenceByNumber<TraditionalField>(4);
                        var id = ByteUtilities.UnsignedValue(new[] { ((BinaryField)fingerPositionData).Data[0] });
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Finger, id));
                        break;
                    // Type-9 gives Minutiae with compare value 0. Minutiae entries are never
                    // compared by value.
                    case 9:
                            list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Minutiae));
                        break;
                    case 10:
                        // For Type-10 the sample type is read from the text of field 3. Face gets
                        // no compare value. Every other Type-10 keeps CompareVal 0 and carries
                        // field 40's text as SmtVal, so only that text tells such records apart.
                        var fieldType = fldRecordsDic.Key.GetFirstOccurrenceByNumber<TraditionalField>(3);
                        var itemValType = Comparer.IdcTypeFromString(ValueString(fieldType));
                        if (itemValType == eIDCTypes.Face)
                        {
                            list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Face));
                        }
                        else
                        {
                            var fieldImpTag = fldRecordsDic.Key.GetFirstOccurrenceByNumber<TraditionalField>(40);
                            var impressionTagString = ValueString(fieldImpTag);
                            list.Add(new IdcInfo(fldRecordsDic.Value, itemValType, default(uint), impressionTagString));
                        }
                        break;
                    // Types 13, 14, 15 and 19 all take their position from field 13, while Type-17
                    // uses field 3 for the eye label.
                    case 13:
                        var fingerCode = fldRecordsDic.Key.GetFirstOccurrenceByNumber<TraditionalField>(13);
                        var fcode = NumericValue(fingerCode);
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.FrictionRidgeType, fcode));
                        break;
                    case 14:
                        var fingerCode14 = fldRecordsDic.Key.GetFirstOccurrenceByNumber<TraditionalField>(13);
                        var finger14 = NumericValue(fingerCode14);
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Finger, finger14));
                        break;
                    case 15:
                        var pcode15 = fldRecordsDic.Key.GetFirstOccurrenceByNumber<TraditionalField>(13);
                        var palm15 = NumericValue(pcode15);
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Palm, palm15));
                        break;

                    case 17:
                        var pcode17 = fldRecordsDic.Key.GetFirstOccurrenceByNumber<TraditionalField>(3);
                        var iris17 = NumericValue(pcode17);
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Iris, iris17));
                        break;

                    case 19:
                        var pcode19 = fldRecordsDic.Key.GetFirstOccurrenceByNumber<TraditionalField>(13);
                        var plantar19 = NumericValue(pcode19);
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Plantar, plantar19));
                        break;

                    // Any record type not listed becomes Other. Other is handled only as an
                    // unsupported sample and gets warnings rather than value checks.
                    default:
                        list.Add(new IdcInfo(fldRecordsDic.Value, eIDCTypes.Other));
                        break;
                }


            }
        }


        private static eResult HandleSameSampleTypes(string testName, eResult finalResult,
                                                     IEnumerable<IdcInfo> idcCompareList)
        {
            if (idcCompareList == null)
            {
                finalResult = eResult.Error;
                return finalResult;
            }
            // The first entry is the reference for every comparison below. All entries here have
            // one type, because this method is only called when the group holds a single sample
            // type.
            var compareVal = idcCompareList.First().CompareVal;

            switch (idcCompareList.First().Type)
            {
                case eIDCTypes.Finger:
                case eIDCTypes.Plantar:
                case eIDCTypes.Palm:
                case eIDCTypes.Minutiae:
                    /*second crucial note here, Minutia will NEVER be compared against by Finger, Palm, Plantar or Palm
                             and the results of the minutia test shouldnt be included in the test failure results.
                             They need to be noted, but *pass* the test.*/

                    foreach (var ii in idcCompareList)
                    {
                        // Minutiae entries are always recorded as Passed and never count toward a
                        // failure.
                        if (ii.Type == eIDCTypes.Minutiae)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                               "Minutiae Types Found With Same IDC"));
                        }
                    }
                    if (idcCompareList.Any(g => (g.Type != eIDCTypes.Minutiae) && g.CompareVal != compareVal))
                    {
                        foreach (
                            var ii in idcCompareList.Where(ii => ii.Type != eIDCTypes.Minutiae))
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error,
                                                               "Position Codes Not Equal"));
                        }
                        finalResult = eResult.Error;
                    }
                    else
                    {
                        foreach (
                            var ii in idcCompareList.Where(ii => ii.Type != eIDCTypes.Minutiae))
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                               "Position Codes Equal"));
                        }
                    }

                    break;

                case eIDCTypes.Iris:
                    //Eyes only Equal if field value is of eqal value. (0,1,2) are diff though.
                    if (idcCompareList.Any(g => g.CompareVal != compareVal && g.CompareVal != 0))
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error,
                                                               "Eye Labels Not Equal"));
                        }
                        finalResult = eResult.Error;
                    }
                    else
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                               "Eye Labels Equal"));
                        }
                    }
                    break;

                case eIDCTypes.Face: //Face can be matched to any other Field, Equality Checked elsewhere
                    foreach (var ii in idcCompareList)
                    {
                        ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                           "Other Matching IDCs Are Also Face Type."));
                    }
                    break;

                case eIDCTypes.Scar:
                case eIDCTypes.Mark:
                case eIDCTypes.Tattoo:
                    //Handle Smt's Here
                    var smtVal = idcCompareList.First().SmtVal;

                    // Different SMT text only warns. The check below keeps an earlier Failed from
                    // being lowered to Warning.
                    if (idcCompareList.Any(g => g.SmtVal != smtVal))
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                               "RALSAVIA SMT Codes Differ."));
                        }
                        if (finalResult != eResult.Error)
                        {
                            finalResult = eResult.Warning;
                        }
                    }
                    else
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                               "RALSAVIA SMT Codes Equal."));
                        }
                    }

                    break;
                default:
                    //Compare like Unsupported Records, but dont evaluate their data
                    //Just make sure theyre both unsupported or something else not supported
                    var typeVal = idcCompareList.First().IdcField.RecordType;

                    // The record types of the grouped fields are compared. If they differ the
                    // result is a warning, never a failure.
                    var allSameRecordType = idcCompareList.All(group => group.IdcField.RecordType == typeVal);
                    if (!allSameRecordType)
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                               "Record Types Do Not Match For Unsupported Records With Matching IDC Values."));
                        }
                        if (finalResult != eResult.Error)
                        {
                            finalResult = eResult.Warning;
                        }
                    }
                    else
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                               "Record Types Match For Unsupported Records With Matching IDC Values."));
                        }
                    }

                    break;
            }

            return finalResult;


        }

        /// <summary>
        ///     Takes a List of KeyValue Pairs of Record/Field, A List of key/fieldVal pairs of those same done before,
        ///     And a count of the occurrences of the key as grouped by the key
        ///     Check IDC's relationship with each, idcCompareList is the list by key/value.
        ///     gets tested against the keyval pair.
        /// </summary>
        /// <param name="testName"></param>
        /// <param name="finalResult"></param>
        /// <param name="IdcFldRecs"></param>
        /// <param name="idcOccur"></param>

        /// <returns></returns>
        private static eResult CompareAllIdcFields(string testName, eResult finalResult,
                                                   IEnumerable<KeyValuePair<TraditionalRecord, TraditionalField>> IdcFldRecs,
                                                   IEnumerable<IGrouping<uint, uint>> idcOccur)
        {
            foreach (var set1 in idcOccur)
            {
                if (set1.Count() <= 1)
                {
                    continue;
                }
                var idcKeyList =
                    IdcFldRecs.Where(fldRec => NumericValue(fldRec.Value) == set1.Key)
                              .Select(fldRec => fldRec).ToList();
                var idcCompareList = new List<IdcInfo>();
                // Each record of this IDC value is turned into an IdcInfo, whose type and compare
                // value depend on the record type.
                GetIdcInfo(idcKeyList, idcCompareList);
                var idcListType = new List<eIDCTypes>();
                foreach (var item in idcCompareList)
                {
                    if (!idcListType.Contains(item.Type))
                    {
                        idcListType.Add(item.Type);
                    }
                }
                // More than one sample type shares this IDC value. The branches below are tried in
                // order and only the first that matches applies. For example, {Finger, Palm,
                // Minutiae} takes the Finger/Palm branch, not the Minutiae branch, and {Minutiae,
                // Finger, Plantar} matches no branch and fails in the final else.
                if(idcListType.Count > 1) //! if different types have the same IDC
                {
                    //if Type in Allowed Types
                    if (idcListType.All(t => Comparer.IdcSmt.Contains(t)))
                    {
                        foreach (var ii in idcCompareList)
                        {
                            ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                               "Scar, Mark, or Tattoo Types Found With Same IDC."));
                        }
                        if (finalResult != eResult.Error)
                        {
                            finalResult = eResult.Warning;
                        }
                    }


                    else if (idcListType.All(t => Comparer.IdcFingerPalmAllowed.Contains(t)) &&
                        idcListType.Contains(eIDCTypes.Finger) &&
                        (idcListType.Contains(eIDCTypes.Palm)))
                    {
                        // Per ANSI Spec, Finger and Palm can be compared only for 
                        // position 33 and 36 (hypothenars)
                        var posCodes = new List<uint>(){33,36};
                        // The reference value comes from the first Finger or Palm entry, and every
                        // Finger and Palm entry must equal it. Minutiae entries are left out of
                        // the comparison. For example, Finger 33 with Palm 33 passes, Finger 33
                        // with Palm 36 fails, and Finger 1 with Palm 1 fails because 1 is neither
                        // 33 nor 36.
                        var compareVal = idcCompareList.First(v => ((v.Type == eIDCTypes.Finger) || (v.Type == eIDCTypes.Palm))).CompareVal;
                        if (posCodes.Contains(compareVal))
                        {
                            if (idcCompareList.Any(g => ((g.Type == eIDCTypes.Finger) || (g.Type == eIDCTypes.Palm)) && g.CompareVal != compareVal))
                            {
                                foreach (var ii in idcCompareList)
                                {
                                    ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error
                                                                   , "Position codes not equal for comparable types with same IDC."));
                                }
                                finalResult = eResult.Error;
                            }
                            else
                            {
                                foreach (var ii in idcCompareList)
                                {
                                    ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                                       string.Format("Finger and Palm are comparable for rolled hypothenar (position codes 33 and 36)")));
                                }
                            }
                        }
                        else
                        {
                            foreach (var ii in idcCompareList)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error
                                    , "Position codes must be 33 or 36 (hypothenar) for Finger and Palm with same IDC."));
                            }
                            finalResult = eResult.Error;
                        }
                    }
                    /*Check for the special case, that if one Type in the matching IDC-List is Minutiae,
                    then the others are okay to be with it,
                    If there are only two types, Minutiae, and One other type - Common Sense (any two others is not)
                    If three types, Minutiae, One other type, and Friction Ridge*/

                    else if (idcListType.All(t => Comparer.IdcMinutiaeAllowed.Contains(t)) &&
                        idcListType.Contains(eIDCTypes.Minutiae) &&
                        (idcListType.Count == 2
                         ||
                         ((idcListType.Count == 3 && idcListType.Contains(eIDCTypes.FrictionRidgeType)))))
                    {
                        // this is minutiae comparable to something else
                        var compareVal = idcCompareList.First(v => v.Type != eIDCTypes.Minutiae).CompareVal;
                        if (idcCompareList.Any(g => (g.Type != eIDCTypes.Minutiae) && g.CompareVal != compareVal))
                        {
                            foreach (var ii in idcCompareList)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error
                                                                   , "Position Codes Not Equal For Minutiae-comparable types"));
                            }
                            finalResult = eResult.Error;
                        }
                        else
                        {
                            foreach (var ii in idcCompareList)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                                   string.Format(
                                                                       "Minutiae comparable to Friction Ridge and One Other Type (Finger, Palm, OR Plantar) With Same Position Code.")));
                            }
                        }
                    }
                    /*Check for the special case, that if one Type in the matching IDC-List is FricitonRidge,
                    Then the other is okay to be with it, as it is only allowed if 2 types occur!*/

                    else if (idcListType.All(t => Comparer.IdcFrictionRidgeAllowed.Contains(t)) &&
                        idcListType.Contains(eIDCTypes.FrictionRidgeType) &&
                        (idcListType.Count == 2))
                    {
                        var compareVal = idcCompareList.First().CompareVal;
                        if (idcCompareList.Any(g => g.CompareVal != compareVal))
                        {
                            foreach (var ii in idcCompareList)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error
                                                                   , "Position Codes Not Equal"));
                            }
                            finalResult = eResult.Error;
                        }
                        else
                        {
                            foreach (var ii in idcCompareList)
                            {
                                 ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Ok,
                                                                   string.Format(
                                                                       "FrictionRidge comparable to Finger, Palm, or Plantar With Same Position Code.")));
                            }
                        }
                    }
                    else if (idcListType.Contains(eIDCTypes.Other) && idcListType.Count == 2) 
                    {     
                        foreach (var ii in idcCompareList)
                        {
                            if (ii.Type == eIDCTypes.Other)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                                   string.Format(
                                                                       "This Biometric Sample Type Is Not Currently Supported For IDC Comparison.")));
                            }
                            else
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                                   string.Format(
                                                                       "This Field Shares An IDC Value With Unsupported Biometric Sample Type(s).")));
                            
                        }

                        //Only set to Warning if not already set to failed
                        if (finalResult != eResult.Error)
                        {
                            finalResult = eResult.Warning;
                        }
                    }
                    else
                    {
                        // Any other mix of types is not comparable. Other entries get a warning,
                        // every remaining entry fails, and the summary becomes Failed whatever it
                        // was before.
                        foreach (var ii in idcCompareList)
                        {
                            if (ii.Type == eIDCTypes.Other)
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Warning,
                                                                   string.Format(
                                                                       "This Biometric Sample Type Is Not Currently Supported For IDC Comparison.")));
                            }
                            else
                            {
                                ii.IdcField.Results.Add(new Result(eLevel.L2, testName, eResult.Error,
                                                                   string.Format(
                                                                       "Biometric Sample Type {0} Not Comparable To Sample Types Found With Same IDC.",
                                                                       Comparer.StringFromIdcType(ii.Type))));
                            }
                        }
                        finalResult = eResult.Error;
                    }
                }
                else //idclist type count is 1 <- They are all same type
                {
                    // A value can appear in more than one group entry while fewer than two record
                    // and field pairs were gathered for it. With only one entry there is nothing
                    // to compare.
                    if (idcCompareList.Count <= 1)
                    {
                        continue;
                    }
                    // The running result is passed in, so a later group can lower Passed to
                    // Warning or Failed but never lift a Failed back up.
                    finalResult = HandleSameSampleTypes(testName, finalResult, idcCompareList);
                }
            }



            return finalResult;
        }

        /// <summary>
        /// Test Dimensions of Images With That Value.
        /// </summary>
        /// <param name="testName"></param>
        /// <param name="finalResult"></param>
        /// <param name="idcOccur"></param>
        /// <returns></returns>
        private static eResult CheckEqIdcImgDims(string testName, eResult finalResult, IEnumerable<KeyValuePair<TraditionalRecord, TraditionalField>> IdcFldRecs,
                                                 IEnumerable<IGrouping<uint, uint>> idcOccur)
        {

            foreach (var set1 in idcOccur)
            {
                if (set1.Count() <= 1)
                {
                    continue;
                }
                var idcKeyList =
                    IdcFldRecs.Where(fldRec => NumericValue(fldRec.Value) == set1.Key)
                              .Select(fldRec => fldRec).ToList();

                // The first record in the group is the reference. Field 6 is compared as width and
                // field 7 as height. The reference is also checked against itself and always
                // passes. For example, widths 500, 500 and 640 fail only the third.
                var distinctRecWidthField = idcKeyList.First().Key.GetFirstOccurrenceByNumber<TraditionalField>(6);
                var distinctRecWidth = NumericValue(distinctRecWidthField);
                var distinctRecLd = idcKeyList.First().Key.GetFirstOccurrenceByNumber<TraditionalField>(7);
                var distinctRecLength = NumericValue(distinctRecLd);
                foreach (var fldRecordsDic in idcKeyList)
                {
                    var fieldWidth = fldRecordsDic.Key.GetFirstOccurrenceByNumber<TraditionalField>(6);
                    var fieldLength = fldRecordsDic.Key.GetFirstOccurrenceByNumber<TraditionalField>(7);
                    var fieldWidthResult = NumericValue(fieldWidth) != distinctRecWidth
                                  ? eResult.Error
                                  : eResult.Ok;
                    fieldWidth.Results.Add(new Result(eLevel.L2, testName, fieldWidthResult,
                                                       "Image Width Equal Among Records With Same IDC Values"));
                    var fieldLengthResult = NumericValue(fieldLength) != distinctRecLength
                                  ? eResult.Error
                                  : eResult.Ok;
                    fieldLength.Results.Add(new Result(eLevel.L2, testName, fieldLengthResult,
                                                       "Image Height Equal Among Records With Same IDC Values"));
                    if (fieldWidthResult == eResult.Error || fieldLengthResult == eResult.Error)
                    {
                        finalResult = eResult.Error;
                    }

                }
            }

            return finalResult;
        }

    }
}
