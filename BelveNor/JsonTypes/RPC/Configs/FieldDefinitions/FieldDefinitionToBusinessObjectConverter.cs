/*
 * Converts a list of parsed JSON field definitions for one table into DALRINOR field definitions.
 * It uses one factory and applies the same custom and deleted flags to every entry.
 */
using BelveNor.Extensions;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Collections.Generic;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    internal static class FieldDefinitionToBusinessObjectConverter
    {
        internal static List<DALRINORFieldDefinition> Convert(TableID forType, bool isCustom, bool isDeleted, System.Collections.Generic.IList<FieldDefinition> data)
        {
            var result = new List<DALRINORFieldDefinition>();
            var factory = new DALRINORFieldDefinitionFactory();
            foreach (var fieldDefinition in data)
            {
                // Null entries are logged and skipped, so the result can be shorter than data. For
                // example, three entries with one null give two definitions. A null list throws in
                // the foreach.
                if (fieldDefinition != null)
                {
                    result.Add(factory.CreateFieldDefinition(forType, isCustom, isDeleted, fieldDefinition));
                }
                else
                {
                    Log.Error(
                        "Failed to parse field definition from JSON data, see earlier messages for more information.");
                }
            }

            return result;
        }
    }
}
