// Stand-in for the Windows Phone platform: the XAML reader behind Application.LoadComponent.
// Markup extensions, attached properties and what the stand-in has no property for are the renderer's and are skipped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // The XAML embedded in the assembly under that name, or null.
        internal static XElement Read(Assembly assembly, string file)
        {
            using (Stream stream = assembly.GetManifestResourceStream(file))
            {
                return stream == null ? null : XElement.Load(stream);
            }
        }

        internal static void Load(object component, XElement root)
        {
            var names = new Dictionary<string, object>();
            Apply(component, component, root, names);
            if (component is FrameworkElement element)
            {
                element.NameScope = names;
            }
        }

        private static void Apply(object component, object target, XElement element, IDictionary<string, object> names)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                string value = attribute.Value;
                if (attribute.Name == X + "Name")
                {
                    // A repeated x:Name silently replaces the earlier entry in this stub, whereas
                    // the platform's parser rejects a duplicate name within one namescope.
                    names[value] = target;
                    if (target is FrameworkElement named)
                    {
                        named.Name = value;
                    }
                }
                else if (attribute.Name.Namespace == XNamespace.None && !name.Contains('.') && !value.StartsWith("{"))
                {
                    EventInfo handler = target.GetType().GetEvent(name);
                    PropertyInfo property = target.GetType().GetProperty(name);
                    if (handler != null)
                    {
                        handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, value));
                    }
                    else if (property != null && property.CanWrite)
                    {
                        property.SetValue(target, ConvertValue(value, property.PropertyType));
                    }
                }
            }

            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    // A property element such as Application.ApplicationLifetimeObjects: its children go into that collection.
                    if (target.GetType().GetProperty(name.Substring(name.IndexOf('.') + 1))?.GetValue(target) is IList items)
                    {
                        foreach (XElement item in child.Elements())
                        {
                            items.Add(Create(component, item, names));
                        }
                    }
                }
                else if (target is Panel panel)
                {
                    panel.Children.Add((UIElement)Create(component, child, names));
                }
                else if (target is ContentControl control)
                {
                    control.Content = Create(component, child, names);
                }
            }
        }

        private static object Create(object component, XElement element, IDictionary<string, object> names)
        {
            string space = element.Name.NamespaceName;
            // Only the namespace part of a clr-namespace is used, and the type is looked up in
            // this stub's own assembly, so any assembly= part is ignored, unlike the platform,
            // which loads the named assembly.
            string clrNamespace = space.StartsWith("clr-namespace:") ? space.Substring("clr-namespace:".Length).Split(';')[0] : "System.Windows.Controls";
            object created = Activator.CreateInstance(typeof(XamlLoader).Assembly.GetType(clrNamespace + "." + element.Name.LocalName, true));
            Apply(component, created, element, names);
            return created;
        }

        private static object ConvertValue(string value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
            {
                return Enum.Parse(type, value);
            }
            // In this stub, values convert only through IConvertible, not through type converters
            // as on the platform, so types such as brushes or thicknesses fail here.
            return type == typeof(object) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
