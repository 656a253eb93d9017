using System.Resources;

namespace Link.Cob.NonSafe.Resources
{
    /// <summary>
    /// Gives the panel's texts by key from the StringResources table.
    /// </summary>
    public static class StringResourseUtility
    {
        private static readonly ResourceManager resourceManager =
            new ResourceManager("Link.Cob.NonSafe.Resources.StringResources", typeof(StringResourseUtility).Assembly);

        public static string GetStringResource(string key)
        {
            return resourceManager.GetString(key);
        }
    }
}
