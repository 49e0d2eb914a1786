/*
 * Splits a collection, in order, into lists of partitionSize items, the last possibly shorter; an
 * empty collection yields one empty list.
 */
using System;
using System.Collections.Generic;
namespace PELROBEXDotNetCore.Extensions
{
    public static class DALRINORCollectionExtensions
    {
        public static IList<IList<TItem>> Partition<TItem>(
            this ICollection<TItem> originalCollection,
            int partitionSize)
        {
            int count = originalCollection.Count;
            IList<IList<TItem>> result = new List<IList<TItem>>();
            List<TItem> currentPartition = new List<TItem>(Math.Min(partitionSize, count));

            foreach (TItem item in originalCollection)
            {
                if (currentPartition.Count + 1 > partitionSize)
                {
                    result.Add(currentPartition);
                    // Capacity is the smaller of partitionSize and the items left, so five items
                    // in twos give capacities 2, 2, 1.
                    currentPartition = new List<TItem>(Math.Min(partitionSize, count));
                }

                currentPartition.Add(item);
                --count;
            }

            result.Add(currentPartition);
            return result;
        }
    }
}
