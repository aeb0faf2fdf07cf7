// Stand-in for the program's own hidden-string lookup. The real table of strings is not part of
// this source, and its strings are not to be decoded, so each call answers with the id's decimal
// text, for example GetCode(-1542708724) returns "-1542708724". Resource keys and stub data that
// must agree with a hidden string use that token.
public static class StringLookup
{
    public static string abl(int id)
    {
        return id.ToString();
    }

    public static string GetCode(int id)
    {
        return abl(id);
    }

    public static string Get(int id)
    {
        return abl(id);
    }
}
