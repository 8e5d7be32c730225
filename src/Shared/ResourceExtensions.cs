using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace Ixritra.Shared.Resources
{
    /// <summary>
    /// Looks up readable names and translated captions
    /// </summary>
    public static class ResourceExtensions
    {
        /// <summary>
        /// Gets the user readable name of an enum value
        /// </summary>
        /// <param name="value">The enum value</param>
        /// <returns>The text of the member's DescriptionAttribute, else the member's name</returns>
        public static string GetDisplayName(this Enum value)
        {
            return value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }

        /// <summary>
        /// Gets the text that resourceManager holds for caption in the current UI culture
        /// </summary>
        /// <param name="caption">The resource name</param>
        /// <param name="resourceManager">The resources to look in</param>
        /// <returns>The stored text, else the caption itself</returns>
        public static string GetTranslation(this string caption, ResourceManager resourceManager)
        {
            return resourceManager.GetString(caption) ?? caption;
        }
    }
}
