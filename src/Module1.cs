/*
 * Builds a string by XOR-ing each character of text with key, but only for callers in its own
 * assembly.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
    public static string SERT(string text, int key)
    {
        // A caller from any other assembly gets null instead of a result.
        if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
        {
            return null;
        }

        StringBuilder result = new StringBuilder();
        for (int i = 0; i < text.Length; i++)
        {
            // The cast to char keeps only the low 16 bits of the XOR.
            result.Append((char)(text[i] ^ key));
        }
        return result.ToString();
    }
}
