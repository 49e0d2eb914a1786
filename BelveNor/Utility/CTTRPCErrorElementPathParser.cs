/*
 * Splits an RPC error element path on '/' into numeric and named segments and reports the first
 * numeric one. The bulk-result code uses that number as the failed element's index.
 */
using BelveNor.JsonTypes.RPC;
using System;
using System.Collections.Generic;

namespace BelveNor.Utility
{
    public class CTTRPCErrorElementPathParser
    {
        private const char PathSeparator = '/';

        private readonly List<CTTRPCErrorElementPathSegment> pathSegments = new List<CTTRPCErrorElementPathSegment>();

        /// <summary>
        /// Each segment that int.TryParse accepts becomes an index, and anything else stays a name.
        /// For example, "items/2/title" gives a name, index 2 and a name, while an empty path gives
        /// one empty name segment.
        /// </summary>
        public CTTRPCErrorElementPathParser(string errorElementPath)
        {
            foreach (string segment in errorElementPath.Split(PathSeparator))
            {
                int index = -1;
                if (int.TryParse(segment, out index))
                {
                    pathSegments.Add(new CTTRPCErrorElementPathSegment(index));
                }
                else 
                {
                    pathSegments.Add(new CTTRPCErrorElementPathSegment(segment));
                }
            }
        }

        /// <summary>
        /// Returns null when no segment is numeric.
        /// </summary>
        public int? GetTopLevelArrayIndex()
        {
            int? index = null;
            foreach (CTTRPCErrorElementPathSegment pathSegment in pathSegments)
            {
                if (pathSegment.Index.HasValue)
                {
                    index = pathSegment.Index.Value;
                    break;
                }
            }
            return index;
        }
    }

    internal class CTTRPCErrorElementPathSegment
    {
        public CTTRPCErrorElementPathSegment(string segment) => Segment = segment;

        public CTTRPCErrorElementPathSegment(int index) => Index = index;

        public string Segment { get; private set; }

        public int? Index { get; private set; }
    }
}
