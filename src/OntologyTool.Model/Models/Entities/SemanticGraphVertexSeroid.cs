/*
 * A seroid record of the semantic graph, copied from a Plex response. It keeps three identifiers
 * (its own, A and B) in two forms: a separate Lib and Id, and a single packed ulong. Each packed
 * property computes its value from the parts on first read when nothing is cached. Its setter
 * splits the value back into the parts, so both forms stay in step when set through the packed
 * property.
 */
using SMLite.Models;
using System;
using UMKBCoreAPI.Models.Api.Responses.Shared;

namespace OntologyTool.Model.Models.Entities
{
    public class SemanticGraphVertexSeroid
    {
        /// <summary>
        /// Lib and Id are filled through the UlongId setter, not directly. Null Plex values A–D
        /// become 0, and Deep and Route are narrowed by cast.
        /// </summary>
        public SemanticGraphVertexSeroid(Plex seroidData)
        {
            UlongId = seroidData.Id;
            Type = seroidData.Type;
            Deep = (ushort) seroidData.Deep;
            ParentId = seroidData.ParentId;
            Level = seroidData.Level;
            Route = (uint) seroidData.Route;
            UlongIdA = seroidData.IdA;
            LevelA = seroidData.LevelA;
            UlongIdB = seroidData.IdB;
            LevelB = seroidData.LevelB;
            ValueA = (double)(seroidData.ValueA ?? 0);
            ValueB = (double)(seroidData.ValueB ?? 0);
            ValueC = (double)(seroidData.ValueC ?? 0);
            ValueD = (double)(seroidData.ValueD ?? 0);
            Sort = seroidData.Sort;
        }


        public uint Id { get; set; }
        public ushort Lib { get; set; }
        private ulong _ulongId;
        /// <summary>
        /// Caches the packed id. While the cache is 0 it is rebuilt from Lib and Id on every read.
        /// Once it is nonzero, later direct changes to Lib or Id are not reflected.
        /// </summary>
        public ulong UlongId
        {
            get
            {
                if (_ulongId == 0)
                {
                    _ulongId = LibId.GetULongId(Lib, Id);
                }
                return _ulongId;
            }
            // Setting the packed id overwrites the cache and both parts together.
            set
            {
                (ushort Lib, uint Id) = LibId.ParseULongId(value);
                _ulongId = value;
                this.Id = Id;
                this.Lib = Lib;
            }
        }
        public short Type { get; set; }
        public ushort Deep { get; set; }
        public ulong? ParentId { get; set; }
        public uint Level { get; set; }
        public uint Route { get; set; }
        public uint IdA { get; set; }
        public ushort LibA { get; set; }

        private ulong _ulongIdA;
        public ulong UlongIdA
        {
            get
            {
                if (_ulongIdA == 0)
                {
                    _ulongIdA = LibId.GetULongId(LibA, IdA);
                }
                return _ulongIdA;
            }
            set
            {
                (ushort Lib, uint Id) = LibId.ParseULongId(value);
                _ulongIdA = value;
                IdA = Id;
                LibA = Lib;
            }
        }
        public ushort LevelA { get; set; }
        public uint IdB { get; set; }
        public ushort LibB { get; set; }
        private ulong _ulongIdB;
        public ulong UlongIdB
        {
            get
            {
                if (_ulongIdB == 0)
                {
                    _ulongIdB = LibId.GetULongId(LibB, IdB);
                }
                return _ulongIdB;
            }
            set
            {
                (ushort Lib, uint Id) = LibId.ParseULongId(value);
                _ulongIdB = value;
                IdB = Id;
                LibB = Lib;
            }
        }
        public uint LevelB { get; set; }
        public double ValueA { get; set; }
        public double ValueB { get; set; }
        public double ValueC { get; set; }
        public double ValueD { get; set; }

        /// <summary>
        /// The initializer is overwritten by the constructor, which may set null from the Plex
        /// data.
        /// </summary>
        public uint? Sort { get; set; } = 0;
    }
}
