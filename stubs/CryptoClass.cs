// Stand-in for CryptoClass of the SelbezaCommonLib library, which is not part of this
// repository: the program only declares fields of this type and calls none of its members.
namespace SelbezaCommonLib
{
    public class CryptoClass
    {
    }
}
