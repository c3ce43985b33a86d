namespace OntologyTool.Model
{
    /// <summary>
    /// SA Level Ids
    /// The pattern of a vertice in SA Graph:
    /// KeySeroidId - Type > BasicSeroidId
    /// KeySeroidId - (KeySeroidId - Type > BasicSeroidId) (Nested Seroids)
    /// basicSeroidParentId - Type > KeySeroidId
    /// basicSeroidParentId - (KeySeroidId - Type > BasicSeroidId) (Nested Seroids)
    /// </summary>
    public static class SALevelId
    {
        public const ushort Beloid = 1974 ;
        public const ushort EdgeType = 1975;
        public const ushort BaseSeroid = 1972;
        public const ushort KeySeroid = 1973;
        public const ushort LeftVertex = 1976;
        public const ushort RightVertex = 1977;
        public const ushort ValueA = 1991;
        public const ushort ValueB = 1992;
        public const ushort ValueC = 1993;
        public const ushort ValueD = 1994;
        /// <summary>
        /// ValueABCD comes just below ValueA to ValueD, which run from 1991 to 1994 in order.
        /// </summary>
        public const ushort ValueABCD = 1990;

        /// <summary>
        /// Context Connection is used to store info about Beloid edge connections for getting required context
        /// </summary>
        public const ushort ContextConnection = 1969;
        
        /// <summary>
        /// This one sits outside the 1969 to 1994 block that the other level ids use.
        /// </summary>
        public const ushort RightVertexIdRule = 1051;
    }
}
