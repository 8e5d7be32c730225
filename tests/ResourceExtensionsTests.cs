/*
 * Checks that GetDisplayName takes an enum member's DescriptionAttribute text when it has one and
 * its name otherwise, and checks what TranslationMarkup yields for two captions.
 */
using System.ComponentModel;
using Ixritra.Server.Enterprise.Gui;
using Ixritra.Shared.Resources;
using Xunit;

namespace Ixritra.Server.Enterprise.Tests
{
    /// <summary>
    /// Tests of the readable enum names and of the caption markup
    /// </summary>
    public class ResourceExtensionsTests
    {
        private enum Shape
        {
            [Description("Round shape")]
            Circle = 1,
            Square = 3
        }

        [Fact]
        public void GetDisplayNameTakesTheDescriptionElseTheMemberName()
        {
            Assert.Equal("Round shape", Shape.Circle.GetDisplayName());
            // Square has no DescriptionAttribute, so the attribute lookup yields null and the
            // member name from ToString is returned.
            Assert.Equal("Square", Shape.Square.GetDisplayName());
        }

        [Fact]
        public void TranslationMarkupGivesTheStoredTextElseTheCaption()
        {
            Assert.Equal("", new TranslationMarkup { Caption = "_09648C2A53A696092E01CABA55B4A8B5" }.ProvideValue(null));
            // A caption with no stored text is expected back unchanged.
            Assert.Equal("Save", new TranslationMarkup { Caption = "Save" }.ProvideValue(null));
        }
    }
}
