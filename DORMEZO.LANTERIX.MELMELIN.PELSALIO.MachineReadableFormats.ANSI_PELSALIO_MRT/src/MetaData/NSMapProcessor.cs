/*
 * Turns a namespace map of prefix-to-URL entries into a lookup from each URL to one primary
 * prefix, and records every other prefix bound to the same URL. The constructor runs Initialize at
 * once, so Map and DuplicatePrefixes are ready after construction. RemoveDuplicatePrefixes then
 * uses those sets to rewrite paths so that each namespace is written with its primary prefix.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData
{
    public class NSMapProcessor
    {
        protected NSMap NsMap;
        public List<DuplicatePrefixSet> DuplicatePrefixes = new List<DuplicatePrefixSet>();

        public NSMapProcessor(NSMap nsMap)
        {
            NsMap = nsMap;
            Initialize();
        }

        public Dictionary<string, string> Map { get; protected set; }

        public void Initialize()
        {
            Map = new Dictionary<string, string>();
            foreach (var entry in NsMap.Mappings)
            {
                // Entries keyed "none", in any letter case, are left out of both the map and the
                // duplicate sets.
                if (string.Equals(entry.Key, "none", System.StringComparison.InvariantCultureIgnoreCase))
                    continue;

                // The first prefix seen for a URL becomes its primary. For example, ns1 then ns2
                // on one URL gives Map[url] = ns1 and a set with primary ns1 and duplicate ns2,
                // and a third prefix on that URL joins the same set.
                if (Map.ContainsKey(entry.Value.Att_Url.Value))
                {
                    var dupSet = DuplicatePrefixes
                        .FirstOrDefault(dp => dp.Url == entry.Value.Att_Url.Value);

                    if (dupSet != null)
                        dupSet.AddDuplicate(entry.Key);
                    else
                    {
                        DuplicatePrefixes.Add(
                            new DuplicatePrefixSet(entry.Value.Att_Url.Value,
                                                   Map[entry.Value.Att_Url.Value],
                                                   entry.Key
                                )
                            );
                    }
                }
                else
                {
                    Map[entry.Value.Att_Url.Value] = entry.Key;
                }
            }
        }

        /// <summary>
        /// Replaces every duplicate prefix, where it stands as a whole prefix before a colon, with its primary. The result
        /// depends on the order of sets and of duplicates within each set.
        /// </summary>
        public string RemoveDuplicatePrefixes(string path)
        {
            foreach (DuplicatePrefixSet dp in DuplicatePrefixes)
            {
                foreach (string duplicate in dp.Duplicates)
                {
                    // Contains is a cheap pre-check. The regex then matches the duplicate only
                    // when it is followed by a colon and not preceded by a word character, dot or
                    // hyphen, so with duplicate ns2 and primary ns1, /ns2:a/xns2:b becomes
                    // /ns1:a/xns2:b. The evaluator lambda inserts the primary literally, so
                    // characters such as $ in it are not read as substitution syntax.
                    if (path.Contains(duplicate))
                    {
                        path = Regex.Replace(path, @"(?<![\w.\-])" + Regex.Escape(duplicate) + ":", m => dp.Primary + ":");
                    }
                }
            }

            return path;
        }

        public class DuplicatePrefixSet
        {
            public DuplicatePrefixSet(string url, string primary, string secondary)
                : this(url, primary, new List<string>() { secondary }) { }

            public DuplicatePrefixSet(string url, string primary, List<string> secondary = null)
            {
                Url = url;
                Primary = primary;
                // A given list is stored as is, not copied, so the caller's later changes to it
                // show up in Duplicates.
                Duplicates = secondary ?? new List<string>();
            }

            public List<string> Duplicates { get; protected set; }

            public string Primary { get; protected set; }

            public string Url { get; protected set; }

            public void AddDuplicate(string dup)
            {
                Duplicates.Add(dup);
            }

            public void AddDuplicates(List<string> dups)
            {
                if (dups == null)
                    return;
                Duplicates.AddRange(dups);
            }
        }
    }
}
