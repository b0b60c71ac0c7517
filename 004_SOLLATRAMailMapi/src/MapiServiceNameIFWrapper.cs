/*
 * Declares an empty public class that has only a parameterless constructor.
 */
namespace SOLLATRA.Mail.Mapi
{
    public class MapiServiceNameIFWrapper
    {
        public MapiServiceNameIFWrapper()
        {
        }
    }
}
