/*
 * A XAML markup extension that, when the markup is evaluated, turns its Caption into a value
 * through the server's caption resource manager.
 */
using System;
using System.Windows.Markup;
using Ixritra.Shared.Resources;

namespace Ixritra.Server.Enterprise.Gui {
    public class TranslationMarkup : MarkupExtension {
        public string Caption { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            // The service provider goes unused, so the result depends only on Caption and this
            // resource manager.
            return Caption.GetTranslation(Ixritra.Server.Enterprise.Properties.CaptionResources.ResourceManager);
        }
    }
}
