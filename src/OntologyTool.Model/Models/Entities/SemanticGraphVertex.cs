/*
 * A vertex of the sentence-analysis graph built around one FieldsBel base point. Its related
 * seroids are grouped by role into dictionaries keyed by ulong id. ConstructValueParams must run
 * once ValueABCD is filled. It sorts those seroids into the A–D groups and records each group's
 * default. Only after that can SetValuesToConcept copy per-concept A–D values, or the defaults,
 * onto a SemanticGraphEdge. It uses GetValueByType to turn a seroid into a number.
 */
using SMLite.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UMKBCoreAPI.Models.DataBase;

namespace OntologyTool.Model.Models.Entities
{
    public class SemanticGraphVertex
    {
        /// <summary>
        /// Creates the role dictionaries and the RightVertexId set so callers can add to them at
        /// once. The Lib, Level and satellite collections are initialized where they are declared.
        /// </summary>
        public SemanticGraphVertex(FieldsBel basePoint)
        {
            BasePoint = basePoint;
            BaseSeroid = new Dictionary<ulong, SemanticGraphVertexSeroid>();
            KeySeroid = new Dictionary<ulong, SemanticGraphVertexSeroid>();
            LeftVertex = new Dictionary<ulong, SemanticGraphVertexSeroid>();
            RightVertex = new Dictionary<ulong, SemanticGraphVertexSeroid>();
            RightVertexId = new HashSet<ulong>();
            GenericRelationsRule = new Dictionary<ulong, SemanticGraphVertexSeroid>();
            
            ValueA = new Dictionary<ulong, SemanticGraphVertexSeroid>();
            ValueB = new Dictionary<ulong, SemanticGraphVertexSeroid>();
            ValueC = new Dictionary<ulong, SemanticGraphVertexSeroid>();
            ValueD = new Dictionary<ulong, SemanticGraphVertexSeroid>();
            ValueABCD = new Dictionary<ulong, SemanticGraphVertexSeroid>();
        }


        public FieldsBel BasePoint { get; set; }
        /// <summary>
        /// Beloid and EdgeType are not set by the constructor and stay null until assigned.
        /// </summary>
        public SemanticGraphVertexSeroid Beloid { get; set; }
        public SemanticGraphVertexSeroid EdgeType { get; set; }
        public Dictionary<ulong, SemanticGraphVertexSeroid> BaseSeroid { get; set; }
        public Dictionary<ulong, SemanticGraphVertexSeroid> KeySeroid { get; set; }
        public Dictionary<ulong, SemanticGraphVertexSeroid> LeftVertex { get; set; }
        public Dictionary<ulong, SemanticGraphVertexSeroid> RightVertex { get; set; }
        public Dictionary<ulong, SemanticGraphVertexSeroid> LeftLib { get; set; } = new();
        public Dictionary<ulong, SemanticGraphVertexSeroid> RightLib { get; set; } = new();
        public Dictionary<ulong, SemanticGraphVertexSeroid> LeftLevel { get; set; } = new();
        public Dictionary<ulong, SemanticGraphVertexSeroid> RightLevel { get; set; } = new();

        public HashSet<ulong> RightVertexId { get; set; }
        public Dictionary<ulong, SemanticGraphVertexSeroid> GenericRelationsRule { get; set; }
        public Dictionary<ulong, SatelliteBoolean> SatelliteBoolean { get; set; } = new();
        public Dictionary<ulong, SatelliteDouble> SatelliteDouble { get; set; } = new();
        public Dictionary<ulong, SatelliteVarchar> SatelliteVarchar { get; set; } = new();

        /// <summary>
        /// The flat pool of A–D seroids. ConstructValueParams splits it into ValueA to ValueD by
        /// parent id.
        /// </summary>
        public Dictionary<ulong, SemanticGraphVertexSeroid> ValueABCD { get; set; }
        public Dictionary<ulong, SemanticGraphVertexSeroid> ValueA { get; set; }
        public Dictionary<ulong, SemanticGraphVertexSeroid> ValueB { get; set; }
        public Dictionary<ulong, SemanticGraphVertexSeroid> ValueC { get; set; }
        public Dictionary<ulong, SemanticGraphVertexSeroid> ValueD { get; set; }
        
        /// <summary>
        /// Key of the default entry in the matching ValueA–ValueD dictionary. Zero means no default
        /// was found, and SetValuesToConcept then leaves that edge value unchanged.
        /// </summary>
        public ulong DefaultValueA { get; set; }
        public ulong DefaultValueB { get; set; }
        public ulong DefaultValueC { get; set; }
        public ulong DefaultValueD { get; set; }

        /// <summary>
        /// Each seroid whose ParentId equals the UlongId of one of the four group parents goes into
        /// that group. A group parent is one of the seroids stored under the SAConstants keys.
        /// Seroids with no parent, or with a parent outside all four groups, are skipped.
        /// </summary>
        public void ConstructValueParams()
        {
            // A missing group parent yields 0. Since the loop skips seroids whose ParentId is 0,
            // no child can match an absent group.
            ulong valueAEdgeId = ValueABCD.ContainsKey(SAConstants.ValueAEdge) 
                ? ValueABCD[SAConstants.ValueAEdge].UlongId : 0;
            ulong valueBEdgeId = ValueABCD.ContainsKey(SAConstants.ValueBEdge) 
                ? ValueABCD[SAConstants.ValueBEdge].UlongId : 0;
            ulong valueCEdgeId = ValueABCD.ContainsKey(SAConstants.ValueCEdge) 
                ? ValueABCD[SAConstants.ValueCEdge].UlongId : 0;
            ulong valueDEdgeId = ValueABCD.ContainsKey(SAConstants.ValueDEdge) 
                ? ValueABCD[SAConstants.ValueDEdge].UlongId : 0;

            foreach (ulong ulongId in ValueABCD.Keys)
            {
                // Getting the parent point to access its properties
                if (ValueABCD[ulongId].ParentId.GetValueOrDefault() != 0)
                {
                    if (ValueABCD[ulongId].ParentId.GetValueOrDefault() == valueAEdgeId)
                    {
                        // The child is stored by reference, so overwriting its ValueA also changes
                        // the object held in ValueABCD. The parent's ValueA is the type code that
                        // GetValueByType later switches on.
                        ValueA[ulongId] = ValueABCD[ulongId];
                        ValueA[ulongId].ValueA = ValueABCD[SAConstants.ValueAEdge].ValueA;
                        // A positive ValueD marks the group's default. If several children have
                        // one, the last one visited wins.
                        if (ValueABCD[ulongId].ValueD > 0)
                        {
                            DefaultValueA = ulongId;
                        }
                    }
                    else if (ValueABCD[ulongId].ParentId.GetValueOrDefault() == valueBEdgeId)
                    {
                        ValueB[ulongId] = ValueABCD[ulongId];
                        ValueB[ulongId].ValueA = ValueABCD[SAConstants.ValueBEdge].ValueA;
                        if (ValueABCD[ulongId].ValueD > 0)
                        {
                            DefaultValueB = ulongId;
                        }
                    }
                    else if (ValueABCD[ulongId].ParentId.GetValueOrDefault() == valueCEdgeId)
                    {
                        ValueC[ulongId] = ValueABCD[ulongId];
                        ValueC[ulongId].ValueA = ValueABCD[SAConstants.ValueCEdge].ValueA;
                        if (ValueABCD[ulongId].ValueD > 0)
                        {
                            DefaultValueC = ulongId;
                        }
                    }
                    else if (ValueABCD[ulongId].ParentId.GetValueOrDefault() == valueDEdgeId)
                    {
                        ValueD[ulongId] = ValueABCD[ulongId];
                        ValueD[ulongId].ValueA = ValueABCD[SAConstants.ValueDEdge].ValueA;
                        if (ValueABCD[ulongId].ValueD > 0)
                        {
                            DefaultValueD = ulongId;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills edge.ValueA to edge.ValueD in place and returns the same edge. Each value comes
        /// from the caller's dictionary entry keyed by edge.OnthologyId, or else from this vertex's
        /// default for that group. With neither, the value is left as it was. The four dictionaries
        /// are only read here.
        /// </summary>
        public SemanticGraphEdge SetValuesToConcept(
            SemanticGraphEdge edge,
            ref Dictionary<ulong, SemanticGraphVertexSeroid> valueADictionary,
            ref Dictionary<ulong, SemanticGraphVertexSeroid> valueBDictionary,
            ref Dictionary<ulong, SemanticGraphVertexSeroid> valueCDictionary,
            ref Dictionary<ulong, SemanticGraphVertexSeroid> valueDDictionary)
        {
            if (valueADictionary.ContainsKey(edge.OnthologyId))
            {
                edge.ValueA = GetValueByType(edge, valueADictionary[edge.OnthologyId]);
            }
            else if (DefaultValueA != 0)
            {
                // The default's raw ValueB is used directly, without the type dispatch of
                // GetValueByType.
                edge.ValueA = ValueA[DefaultValueA].ValueB;
            }

            if (valueBDictionary.ContainsKey(edge.OnthologyId))
            {
                edge.ValueB = GetValueByType(edge, valueBDictionary[edge.OnthologyId]);
            }
            else if (DefaultValueB != 0)
            {
                edge.ValueB = ValueB[DefaultValueB].ValueB;
            }
            
            if (valueCDictionary.ContainsKey(edge.OnthologyId))
            {
                edge.ValueC = GetValueByType(edge, valueCDictionary[edge.OnthologyId]);
            }
            else if (DefaultValueC != 0)
            {
                edge.ValueC = ValueC[DefaultValueC].ValueB;
            }
            
            if (valueDDictionary.ContainsKey(edge.OnthologyId))
            {
                edge.ValueD = GetValueByType(edge, valueDDictionary[edge.OnthologyId]);
            }
            else if (DefaultValueD != 0)
            {
                edge.ValueD = ValueD[DefaultValueD].ValueB;
            }

            return edge;
        }

        /// <summary>
        /// The seroid's ValueA carries the type code copied from its group parent in
        /// ConstructValueParams. Rank, Float and Percent return ValueB as is.
        /// </summary>
        private double? GetValueByType(SemanticGraphEdge edge, SemanticGraphVertexSeroid valueEntity)
        {
            double? result = null;
            switch (valueEntity.ValueA)
            {
                // Select type of satellite parameter
                // from SA Graph and set its right parameter to Value(A-D)
                case (ushort) ValueABCDType.Rank:
                    result = valueEntity.ValueB;
                    break;
                case (ushort) ValueABCDType.Float:
                    result = valueEntity.ValueB;
                    break;
                case (ushort) ValueABCDType.Percent:
                    result = valueEntity.ValueB;
                    break;
                case (ushort) ValueABCDType.Measure:
                    // The packed LibB and IdB id is returned as a double rather than a plain
                    // number.
                    result = LibId.GetULongId(valueEntity.LibB, valueEntity.IdB);
                    break;
                case (ushort) ValueABCDType.Concept:
                    result = LibId.GetULongId(valueEntity.LibB, valueEntity.IdB);
                    break;
                case (ushort) ValueABCDType.Value:
                    // Reads the number from the edge's word text using invariant culture. For
                    // example, "3.5" gives 3.5, while "3,5" fails to parse and gives null.
                    result = double.TryParse(edge.Val, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : null;
                    break;
                // Any unknown code, including 0, falls back to ValueB.
                default:
                    result = valueEntity.ValueB;
                    break;
            }

            return result;
        }
        
    }
}
