/*
 * Tables of record-type numbers by category, such as binary, tagged, image, deprecated and
 * reserved, read through IRecordInfo. RecordInfo2011 holds the base lists, and RecordInfo2013
 * inherits from it and overrides only the reserved and tagged entries. Binary, deprecated and
 * image types are inherited unchanged. Every getter returns a newly built array or list, so
 * callers may change the result without touching the tables. A number can appear in more than one
 * list; for example, 11 is both tagged and future-reserved in 2011.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation
    {
    public class RecordInfo2011 : IRecordInfo
        {
        public virtual uint[] BinaryTypes
            {
            get
                {
                return new uint[] { 3, 4, 5, 6, 7, 8 };
                }
            }

        public virtual uint[] DeprecatedTypes
            {
            get
                {
                // Each deprecated type (3, 5, 6) is also in BinaryTypes.
                return new uint[] { 3, 5, 6 };
                }
            }

        public virtual uint[] FutureReservedTypes
            {
            get
                {
                // 11 and 12 also appear in TaggedTypes and UnsupportedTaggedTypes, so callers can
                // recognise these types yet treat them as not yet supported.
                return new uint[] { 11, 12 };
                }
            }

        public virtual uint[] TaggedTypes
            {
            get
                {
                return new uint[] { 1, 2, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 98, 99 };
                }
            }

        public virtual uint[] ImageTypes
            {
            get
                {
                // Mixes binary types (4, 7, 8) with tagged types (10, 13 to 17, 19), so image
                // handling cannot be chosen from one of those lists alone.
                return new uint[] { 4, 7, 8, 10, 13, 14, 15, 16, 17, 19 };
                }
            }

        public virtual List<ValueRange> ReservedRanges
            {
            get
                {
                // One range from 22 to 97; 98 and 99 sit just above it and are listed as tagged.
                return new List<ValueRange>
                            {
                            new ValueRange( 22u,
                                            97u
                                          )
                            };
                }
            }

        public virtual uint[] UnsupportedTaggedTypes
            {
            get
                {
                return new uint[] { 11, 12 };
                }
            }
        }


    /// <summary>
    /// Changes four tables from the 2011 set: 22 leaves the reserved range and becomes tagged, and
    /// 11 and 12 stop being future-reserved or unsupported.
    /// </summary>
    public class RecordInfo2013 : RecordInfo2011
        {
        public override uint[] FutureReservedTypes
            {
            get
                {
                // Empty, so no type is future-reserved in this set.
                return new uint[] { };
                }
            }

        public override List<ValueRange> ReservedRanges
            {
            get
                {
                // Starts at 23 because 22 is now a tagged type; for example, type 22 is reserved
                // in RecordInfo2011 but tagged here.
                return new List<ValueRange>
                            {
                            new ValueRange( 23u,
                                            97u
                                          )
                            };
                }
            }

        public override uint[] TaggedTypes
            {
            get
                {
                return new uint[] { 1, 2, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 98, 99 };
                }
            }

        public override uint[] UnsupportedTaggedTypes
            {
            get
                {
                // Empty, so 11 and 12, which are still in TaggedTypes, count as supported.
                return new uint[] { };
                }
            }
        }
    }
