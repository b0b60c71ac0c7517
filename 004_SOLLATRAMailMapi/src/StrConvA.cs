/*
 * Declares an empty internal sealed class that has only a parameterless constructor.
 */
namespace SOLLATRA.Mail.Mapi
{
    sealed class StrConvA
    {
        public StrConvA()
        {
        }
    }
}
