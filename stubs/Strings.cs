// Stand-in for the program's hidden string store: returns a placeholder "{id}" for each id, never the strings.
namespace A
{
  internal static class Strings
  {
    internal static string Get(int id)
    {
      return "{" + id + "}";
    }
  }
}
