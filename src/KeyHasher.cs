/// <summary>
/// The C# compiler's string-switch hash that Settings.ApplyValue is written against: 32-bit FNV-1a
/// over the string's UTF-16 chars.
/// </summary>
public static class KeyHasher
{
    public static uint ComputeStringHash(string text)
    {
        uint hash = 2166136261u;
        if (text != null)
        {
            foreach (char c in text)
            {
                hash = unchecked((c ^ hash) * 16777619u);
            }
        }
        return hash;
    }
}
