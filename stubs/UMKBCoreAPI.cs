// Stand-in for the maker's UMKBCoreAPI library, which no registry serves: plain data classes with the members that the model reads.
namespace UMKBCoreAPI.Models.Api.Responses
{
    public class Alert
    {
    }
}

namespace UMKBCoreAPI.Models.Api.Responses.Shared
{
    public class Plex
    {
        public ulong Id { get; set; }
        public short Type { get; set; }
        public int Deep { get; set; }
        public ulong? ParentId { get; set; }
        public uint Level { get; set; }
        public long Route { get; set; }
        public ulong IdA { get; set; }
        public ushort LevelA { get; set; }
        public ulong IdB { get; set; }
        public uint LevelB { get; set; }
        public decimal? ValueA { get; set; }
        public decimal? ValueB { get; set; }
        public decimal? ValueC { get; set; }
        public decimal? ValueD { get; set; }
        public uint? Sort { get; set; }
    }
}

namespace UMKBCoreAPI.Models.DataBase
{
    public class FieldsBel
    {
    }

    public class FieldsBoolean
    {
        public ushort Lib { get; set; }
        public uint Id { get; set; }
        public uint MasterId { get; set; }
        public string Field { get; set; }
        public bool Value { get; set; }
    }

    public class FieldsDouble
    {
        public ushort Lib { get; set; }
        public uint Id { get; set; }
        public uint MasterId { get; set; }
        public string Field { get; set; }
        public double Value { get; set; }
    }
}
