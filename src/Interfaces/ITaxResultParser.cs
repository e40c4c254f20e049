/*
 * Parses a content string into T, and because T is covariant, a parser of a derived result type
 * can be used where a parser of its base type is expected.
 */
namespace peldavik.windows.dzfp.Contract.Interfaces
{
    public interface ITaxResultParser<out T>
    {
        T DoParser(string content);
    }
}
