/*
 * Models bulk RPC results: a raw result holding the returned item stubs and per-element errors,
 * and an aggregate that matches both back to the items that were sent. Matching is by position.
 * Each error's element path yields a top-level index into the sent items, and the stubs are handed
 * out in order to the items that did not fail. Aggregates can absorb more raw results or other
 * aggregates, shifting incoming indexes past the items already held, so every index points into
 * one combined list. Success and failure records also write the outcome into the sent item's id.
 */
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Extensions;
using BelveNor.JsonTypes.RPC;
using BelveNor.JsonTypes.RPC.Links;
using BelveNor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// These classes represent the results of processing a bulk RPC response.  base classes and/or methods
/// simplify operating on the bulk RPC responses
/// </summary>
namespace BelveNor.Responses
{
    // I know the naming convention for generics is TSTUB, it happens to be a stub of type ItemWithID
    public class CTTRPCBulkItemsResult<TSTUB> where TSTUB : ItemWithID
    {
        public List<TSTUB> ItemStubs { get; protected set; } = new List<TSTUB>();

        public CTTRPCBulkItemsResult()
        { }

        /// <summary>
        /// Builds a result holding one copy of the same error per element, each path set to that
        /// element's index as text, so errCount 3 gives paths "0", "1" and "2".
        /// </summary>
        public CTTRPCBulkItemsResult(string rpcErrMsg, int errCount)
        {
            errors = new List<RPCError>(errCount);
            for (int errIndex = 0; errIndex < errCount; ++errIndex)
            {
                errors.Add(new RPCError { errorElementPath = errIndex.ToString(), message = rpcErrMsg });
            }
        }

        public List<RPCError> errors { get; set; }

        /// <summary>
        /// Appends the source's stubs, and its errors when it has any, after this result's own. The
        /// error list is created on first need, and a null source changes nothing. Error paths are
        /// copied unchanged, so their indexes stay relative to the source.
        /// </summary>
        public void MergeFrom(CTTRPCBulkItemsResult<TSTUB> source)
        {
            if (source != null)
            {
                if (source.errors != null)
                {
                    errors = errors ?? new List<RPCError>();
                    errors.AddRange(source.errors);
                }

                ItemStubs.AddRange(source.ItemStubs);
            }
        }
    }

    public class CTTRPCBulkCoreItemsResult : CTTRPCBulkItemsResult<CoreItemStub>
    {
        public CTTRPCBulkCoreItemsResult() : base() { }
        public CTTRPCBulkCoreItemsResult(string rpcErrMsg, int errCount) : base(rpcErrMsg, errCount) { }

        /// <summary>
        /// requirements and documents both alias ItemStubs, so either name reads the same list, and
        /// setting one replaces what the other returns.
        /// </summary>
        public List<CoreItemStub> requirements
        {
            get => ItemStubs;
            set => ItemStubs = value;
        }

        public List<CoreItemStub> documents
        {
            get => ItemStubs;
            set => ItemStubs = value;
        }
    }

    public class CTTRPCBulkLinkResult : CTTRPCBulkItemsResult<Link>
    {
        public DALRINORItemIdentifier ItemIdentifier { get; set; }

        public CTTRPCBulkLinkResult() : base()
        {
        }

        /// <summary>
        /// Another name for ItemStubs, with the same aliasing.
        /// </summary>
        public List<Link> linksData
        {
            get => ItemStubs;
            set => ItemStubs = value;
        }
    }

    public class CTTRPCItemResult
    {
        public CTTRPCItemResult(ItemWithID item, int itemIndex)
        {
            Item        = item;
            ItemIndex   = itemIndex;
        }

        public ItemWithID   Item        { get; private set; }
        public int          ItemIndex   { get; private set; }
    }

    public class CTTRPCItemFailure : CTTRPCItemResult
    {
        /// <summary>
        /// Sets the sent item's id to uint.MaxValue. The item is a reference, so the caller's
        /// object itself now carries that marker.
        /// </summary>
        public CTTRPCItemFailure(ItemWithID item, int itemIndex, RPCError rpcError) : base(item, itemIndex)
        {
            Error       = rpcError;
            Item.id     = uint.MaxValue;
        }

        public RPCError Error { get; private set; }
        public string RPCErrorToReport { get; set; }
    }

    public class CTTRPCItemSuccess<T_SENT, T_RETURN> : CTTRPCItemResult where T_SENT : ItemWithID where T_RETURN : ItemWithID
    {   
        /// <summary>
        /// Copies the returned stub's id onto the sent item, so the caller's object carries the id
        /// the response gave back.
        /// </summary>
        public CTTRPCItemSuccess(T_SENT item, int itemIndex, T_RETURN rpcStub) : base(item, itemIndex)
        {
            RPCStub     = rpcStub;
            Item.id     = rpcStub.id;
        }

        public T_RETURN RPCStub { get; private set; }
    }

    public class CTTRPCAggregateLinkResults : CTTRPCAggregatedItemResults<Link, Link>
    {
        public CTTRPCAggregateLinkResults(IEnumerable<Link> originalItems, CTTRPCBulkItemsResult<Link> rpcResult)
            : base(originalItems, rpcResult)
        { }

        public CTTRPCAggregateLinkResults() : base()
        { }
    }

    public class CTTRPCAggregateCoreItemResults : CTTRPCAggregatedItemResults<CoreItem, CoreItemStub>
    {
        public CTTRPCAggregateCoreItemResults(IEnumerable<CoreItem> originalItems, CTTRPCBulkItemsResult<CoreItemStub> rpcResult)
            : base(originalItems, rpcResult)
        { }
    }

    public class CTTRPCAggregatedItemResults<T_SENT, T_RETURN> where T_SENT : ItemWithID where T_RETURN : ItemWithID
    {
        /// <summary>
        /// Both lists are exposed as read-only views of the live lists, so later merges show
        /// through them.
        /// </summary>
        public IReadOnlyList<CTTRPCItemFailure> CreationFailures
        {
            get => failedItems;
        }

        public IReadOnlyList<CTTRPCItemSuccess<T_SENT, T_RETURN>> CreationSuccesses
        {
            get => succeededItems;
        }

        public CTTRPCAggregatedItemResults() { }

        public CTTRPCAggregatedItemResults(IEnumerable<T_SENT> originalItems, CTTRPCBulkItemsResult<T_RETURN> rpcResult)
        {
            MergeInResult(originalItems, rpcResult);
        }

        public void MergeInResult(IEnumerable<T_SENT> originalItemsToMerge, CTTRPCBulkItemsResult<T_RETURN> bulkResult)
        {
            // Indexes in errors and in stub order are read against the items merged here, which
            // follow the items of earlier merges.
            int firstIndex = originalItems.Count;
            originalItems.AddRange(originalItemsToMerge);
            // Failures must be recorded first, because the success pass skips the indexes they
            // record. Reversing these calls would give failed items stubs that belong to other
            // items.
            PopulateFailedItems(bulkResult.errors, firstIndex);
            PopulateSucceededItems(bulkResult.ItemStubs, firstIndex);
        }

        public void MergeInResult(CTTRPCAggregatedItemResults<T_SENT, T_RETURN> otherAggregatedResult)
        {
            // The other result's indexes count from its own first item, which follows the items here.
            int firstIndex = originalItems.Count;
            originalItems.AddRange(otherAggregatedResult.originalItems);
            // Records are rebuilt with firstIndex added; for example, with 4 items here, the
            // other's failure at index 1 lands at 5. Successes are copied over as they are, not
            // matched again.
            AddFailures(otherAggregatedResult.failedItems.Select(failure => new CTTRPCItemFailure(failure.Item, firstIndex + failure.ItemIndex, failure.Error) { RPCErrorToReport = failure.RPCErrorToReport }).ToList());
            AddSuccesses(otherAggregatedResult.succeededItems.Select(success => new CTTRPCItemSuccess<T_SENT, T_RETURN>((T_SENT)success.Item, firstIndex + success.ItemIndex, success.RPCStub)).ToList());
        }

        /// <summary>
        /// Every sent item from all merges, in merge order. All stored indexes point into this
        /// list.
        /// </summary>
        private List<T_SENT> originalItems = new List<T_SENT>();
        private List<CTTRPCItemFailure> failedItems = new List<CTTRPCItemFailure>();
        private List<CTTRPCItemSuccess<T_SENT, T_RETURN>> succeededItems = new List<CTTRPCItemSuccess<T_SENT, T_RETURN>>();
        // Need to keep track of failed items so that we don't repeat them when we're looping through the successes
        private readonly HashSet<int> failedItemIndexes = new HashSet<int>();

        /// <summary>
        /// The first numeric segment of each error path, shifted by firstIndex, picks the failed
        /// item; for example path "3/name" with firstIndex 10 fails item 13. Adding firstIndex to a
        /// null index stays null, so a path with no number throws, and so does an index past the
        /// sent items.
        /// </summary>
        private void PopulateFailedItems(ICollection<RPCError> errors, int firstIndex)
        {
            if (errors != null)
            {
                failedItems.Capacity += errors.Count;
                foreach (RPCError failure in errors)
                {
                    CTTRPCErrorElementPathParser pathParser = new CTTRPCErrorElementPathParser(failure.errorElementPath);
                    int? topLevelArrayIndex = firstIndex + pathParser.GetTopLevelArrayIndex();
                    if (topLevelArrayIndex != null &&   // Should ALWAYS have an index for an error returned by creating an array
                        topLevelArrayIndex.Value < originalItems.Count)
                    {
                        AddFailure(new CTTRPCItemFailure(originalItems[topLevelArrayIndex.Value], topLevelArrayIndex.Value, failure));
                    }
                    else
                    {
                        // Somehow we couldn't find a valid array index from the error message
                        throw new CTTRPCException("Cannot parse a returned failure from the " + Resources.PELROBEXProductName + " Server.");
                    }
                }
            }
        }

        /// <summary>
        /// Walks the sent items from firstIndex, skips recorded failures, and gives each next stub
        /// to the next unfailed item. For example, with items 0 to 3 and item 1 failed, stubs A, B
        /// and C go to items 0, 2 and 3. The walk stops when either side runs out, so extra items
        /// get no success record and extra stubs are left unused.
        /// </summary>
        private void PopulateSucceededItems(IReadOnlyList<T_RETURN> successfulStubs, int firstIndex)
        {
            succeededItems.Capacity += successfulStubs.Count;
            for (int originalItemIndex = firstIndex, returnedStubIndex = 0; 
                originalItemIndex < originalItems.Count && returnedStubIndex < successfulStubs.Count; 
                ++originalItemIndex)
            {
                if (!failedItemIndexes.Contains(originalItemIndex))
                {
                    AddSuccess(new CTTRPCItemSuccess<T_SENT, T_RETURN>(originalItems[originalItemIndex], originalItemIndex, successfulStubs[returnedStubIndex]));
                    ++returnedStubIndex;
                }
            }
        }

        private void AddFailure(CTTRPCItemFailure failureResult)
        {
            failedItems.Add(failureResult);
            failedItemIndexes.Add(failureResult.ItemIndex);
        }

        private void AddFailures(ICollection<CTTRPCItemFailure> failureResults)
        {
            failedItems.Capacity += failureResults.Count;
            foreach (CTTRPCItemFailure failedItem in failureResults)
            {
                AddFailure(failedItem);
            }
        }

        private void AddSuccess(CTTRPCItemSuccess<T_SENT, T_RETURN> successResult)
        {
            succeededItems.Add(successResult);
        }

        private void AddSuccesses(ICollection<CTTRPCItemSuccess<T_SENT, T_RETURN>> itemSuccesses)
        {
            succeededItems.Capacity += itemSuccesses.Count;
            foreach (CTTRPCItemSuccess<T_SENT, T_RETURN> successItem in itemSuccesses)
            {
                AddSuccess(successItem);
            }
        }
    }
}
