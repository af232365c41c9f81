// Stand-in for the program's hidden string table. The real table is not part of this code and is
// not decoded here: every id comes back as its own digits, so each caller gets a distinct,
// non-empty string.
public static class StringTable
{
    public static string Get(int id)
    {
        return id.ToString();
    }
}
