using System.Resources;

namespace GFXMark.Properties
{
    /// <summary>
    /// Strongly typed access to the strings in Messages.resx.
    /// </summary>
    internal static class Messages
    {
        private static readonly ResourceManager resourceManager =
            new ResourceManager("GFXMark.Properties.Messages", typeof(Messages).Assembly);

        internal static string FirstNameRequired { get { return resourceManager.GetString("FirstNameRequired"); } }
        internal static string LastNameRequired { get { return resourceManager.GetString("LastNameRequired"); } }
        internal static string EmailAddressRequired { get { return resourceManager.GetString("EmailAddressRequired"); } }
        internal static string InvalidEmailAddress { get { return resourceManager.GetString("InvalidEmailAddress"); } }
        internal static string Activated { get { return resourceManager.GetString("Activated"); } }
    }
}
