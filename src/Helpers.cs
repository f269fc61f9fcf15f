using System.IO;
using System.Reflection;

namespace GFXMark
{
    public static class Helpers
    {
        /// <summary>
        /// Returns the text of the embedded resource of that name in this assembly.
        /// </summary>
        public static string GetResourceString(string name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
