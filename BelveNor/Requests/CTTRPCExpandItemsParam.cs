/*
 * Parameter object holding a list of expand names, filled through a chainable add that returns the
 * same instance.
 */
using System.Collections.Generic;

namespace BelveNor.Requests
{
    public class CTTRPCExpandItemsParam
    {
        public IList<string> expand { get; set; } = new List<string>();

        public CTTRPCExpandItemsParam AddExpand(string expandItem)
        {
            expand.Add(expandItem);
            return this;
        }
    }
}
