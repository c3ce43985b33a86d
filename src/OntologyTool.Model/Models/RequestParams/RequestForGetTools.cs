using System.Collections.Generic;

namespace OntologyTool.Model.Models.RequestParams
{
    /// <summary>
    /// UlongIds is nullable, so consumers must handle null as well as an empty set.
    /// </summary>
    public class RequestForGetTools
    {
        /// <summary>
        /// Lib for getting access to OntologySemantic.Service
        /// </summary>
        public ushort Lib { get; set; }

        /// <summary>
        /// Level of Sentence Analyser Semantic graph
        /// </summary>
        public uint Level { get; set; }

        /// <summary>
        /// Seroids - CONCEPTs
        /// </summary>
        public HashSet<ulong>? UlongIds { get; set; }
    }
}
