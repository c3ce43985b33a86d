/*
 * Carries the inputs of a concept-parsing request: a key, library and tool filters, and the text
 * to parse.
 */
using System.Collections.Generic;

namespace OntologyTool.Model.Models.RequestParams
{
    public class ParsingConceptRequestParams
    {
        public string Key { get; set; }
        public IEnumerable<ushort> Lib { get; set; }
        public IEnumerable<ushort> Tool { get; set; }
        public string Text { get; set; }
    }
}
