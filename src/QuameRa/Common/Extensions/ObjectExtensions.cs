/*
 * Reads any object as a boolean through its ToString text, giving padrao for null.
 */
namespace QuameRa.Common.Extensions
{
    public static class ObjectExtensions
    {
        public static bool ToBoolean(this object obj, bool padrao = false)
        {
            if (obj == null) return padrao;
            return obj.ToString().ToBoolean(padrao);
        }
    }

}
