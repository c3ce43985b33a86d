/*
 * Requests tools for a set of concept ids; tree visibility defaults to false.
 */
using System.Collections.Generic;

namespace OntologyTool.Model.Models.RequestParams
{
    public class RequestToolByConcepts
    {
        public HashSet<ulong> Concepts { get; set; }
        public bool ToolVisibilityInTree { get; set; } = false;
    }
}
