using SMLite.Models;
using System.Collections.Generic;
using OntologyTool.Model.Models.Entities;

namespace OntologyTool.Model.Models.Responses
{
    public class SemanticGraphGenerateResonse
    {
        public Alert Alert { get; set; }
        /// <summary>
        /// Same list-of-lists shape that UmkbModellingRequestParams takes as input.
        /// </summary>
        public List<List<SemanticGraphEdge>> Result { get; set; }
    }
}
