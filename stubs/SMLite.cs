// Stand-in for the maker's SMLite library, which no registry serves: only the members that the model calls.
namespace SMLite.Models
{
    public static class LibId
    {
        // A composite id holds the lib above the seven decimal digits of the id.
        private const ulong LibFactor = 10000000;

        public static ulong GetULongId(ushort lib, uint id)
        {
            return lib * LibFactor + id;
        }

        public static (ushort Lib, uint Id) ParseULongId(ulong ulongId)
        {
            return ((ushort) (ulongId / LibFactor), (uint) (ulongId % LibFactor));
        }
    }

    public class Alert
    {
    }
}
