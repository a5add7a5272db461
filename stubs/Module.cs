// Stand-in for the obfuscator's string decoder. The library hides some of its own strings behind
// Decode(text, key) of the class Module; this stand-in decodes nothing and hands back the text it is given.
internal static class Module
{
    internal static string Decode(string text, int key)
    {
        return text;
    }
}
