// Stand-in for Silverlight's XAML reader, the run half of the XAML step (stubs/Xaml.targets is the
// build half): builds the element tree of a page's embedded markup onto its class. It makes each
// element by its tag, records x:Name, sets plain attributes (text, enums, numbers) and wires event
// attributes to the class's method of that name. Markup extensions, attached and layout-only
// attributes, and elements it has no type for (row definitions) are skipped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private static readonly XNamespace xaml = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly string[] namespaces = { "System.Windows.Controls", "System.Windows.Shapes", "System.Windows", "Microsoft.Phone.Controls", "Microsoft.Phone.Shell" };

        public static string ClassOf(Stream markup)
        {
            return (string)XElement.Load(markup).Attribute(xaml + "Class");
        }

        public static void Load(object component, Uri resourceLocator)
        {
            string location = resourceLocator.OriginalString;
            string file = location.Substring(location.LastIndexOf('/') + 1);
            Dictionary<string, object> names = new Dictionary<string, object>();
            using (Stream markup = component.GetType().Assembly.GetManifestResourceStream(file))
            {
                if (markup == null) throw new InvalidOperationException("No markup embedded for " + location);
                Fill(component, XElement.Load(markup), component, names);
            }
            FrameworkElement root = component as FrameworkElement;
            if (root != null) root.NameScope = names;
        }

        private static void Fill(object target, XElement element, object component, Dictionary<string, object> names)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.IsNamespaceDeclaration) continue;
                if (attribute.Name == xaml + "Name")
                {
                    names[attribute.Value] = target;
                    if (target is FrameworkElement) ((FrameworkElement)target).Name = attribute.Value;
                }
                else if (attribute.Name.Namespace == XNamespace.None && attribute.Name.LocalName.IndexOf('.') < 0)
                    SetMember(target, attribute.Name.LocalName, attribute.Value, component);
            }

            foreach (XElement child in element.Elements())
            {
                string tag = child.Name.LocalName;
                if (tag.IndexOf('.') >= 0)
                {
                    // A property element: its children go into the list that property holds.
                    PropertyInfo property = target.GetType().GetProperty(tag.Substring(tag.IndexOf('.') + 1));
                    IList list = property == null ? null : property.GetValue(target) as IList;
                    foreach (XElement item in child.Elements())
                    {
                        object made = Create(item, component, names);
                        if (made != null && list != null) list.Add(made);
                    }
                    continue;
                }
                object content = Create(child, component, names);
                if (content is UIElement && target is System.Windows.Controls.Panel)
                    ((System.Windows.Controls.Panel)target).Children.Add((UIElement)content);
                else if (content != null && target is System.Windows.Controls.ContentControl)
                    ((System.Windows.Controls.ContentControl)target).Content = content;
            }
        }

        private static object Create(XElement element, object component, Dictionary<string, object> names)
        {
            Type type = null;
            foreach (string ns in namespaces)
                if ((type = typeof(XamlLoader).Assembly.GetType(ns + "." + element.Name.LocalName)) != null) break;
            // An element whose tag matches no type in these namespaces gives null, and its whole
            // subtree is dropped with it; Silverlight's XAML parser throws a XamlParseException
            // for an unknown type.
            if (type == null) return null;
            object made = Activator.CreateInstance(type);
            Fill(made, element, component, names);
            return made;
        }

        private static void SetMember(object target, string name, string value, object component)
        {
            EventInfo handler = target.GetType().GetEvent(name);
            if (handler != null)
            {
                MethodInfo method = component.GetType().GetMethod(value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null) throw new InvalidOperationException(component.GetType().Name + " has no method " + value + " for " + name);
                handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, method));
                return;
            }
            PropertyInfo property = target.GetType().GetProperty(name);
            // An attribute naming no writable property is ignored here, where Silverlight's parser
            // throws a XamlParseException; a property whose type is not handled below is also left
            // unset.
            if (property == null || !property.CanWrite || value.StartsWith("{")) return;
            Type type = property.PropertyType;
            double number;
            if (type == typeof(string) || type == typeof(object))
                property.SetValue(target, value);
            else if (type.IsEnum && Enum.IsDefined(type, value))
                property.SetValue(target, Enum.Parse(type, value));
            else if (type == typeof(double) && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                property.SetValue(target, number);
            else if (type == typeof(bool))
                property.SetValue(target, bool.Parse(value));
        }
    }
}
