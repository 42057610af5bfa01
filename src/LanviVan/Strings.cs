/*
 * Looks up text by key from one ResourceManager, built once by the static constructor over the
 * executing assembly's resources.
 */
using System.Reflection;
using System.Resources;
using System.Diagnostics;

namespace LanviVan {
  internal static class Strings {
    private readonly static ResourceManager m_resources;

    public static string Get(string key) {
      Debug.Assert(null != key);
      Debug.Assert(0 < key.Length);

      var s = m_resources.GetString(key);
      // Debug.Assert is left out of release builds, so a missing key there returns null.
      Debug.Assert(null != s);
      return s;
    }

    static Strings() {
      m_resources = new ResourceManager("JalladorCredentials.Strings", Assembly.GetExecutingAssembly());
    }
  }
}
