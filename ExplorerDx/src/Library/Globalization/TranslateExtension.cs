/*
 * A XAML markup extension that looks up Text as a key in the app resources for Common.Culture. It
 * returns the key itself when no entry exists, and an empty string when Text is null.
 */
using ExplorerDx.Models;
using System;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ExplorerDx.Library.Globalization
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        private const string ResourceId = "ExplorerDx.Resources.AppResources";

        public TranslateExtension()
        { 
        }
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "";

            // A new ResourceManager is created on every lookup.
            var resourceManager = new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly);
            var translation = resourceManager.GetString(Text, Common.Culture);
            if (translation == null)
            {
                translation = Text;
            }
               
            return translation;
        }
    }
}
