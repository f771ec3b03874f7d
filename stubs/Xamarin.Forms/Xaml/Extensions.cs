// Stands in for Xamarin.Forms, which is not served here: builds a page at run time from its embedded .xaml.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    public enum XamlCompilationOptions { Skip = 1, Compile = 2 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly | AttributeTargets.Module)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationOptions XamlCompilationOptions { get; set; }

        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions)
        {
            XamlCompilationOptions = xamlCompilationOptions;
        }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message)
        {
        }
    }

    public static class Extensions
    {
        const string FormsNamespace = "http://xamarin.com/schemas/2014/forms";
        const string XamlNamespace = "http://schemas.microsoft.com/winfx/2009/xaml";
        const string ClrPrefix = "clr-namespace:";

        // Reads the resource "<x:Class>.xaml" that the build step embedded, and builds the view from it.
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType) where TXaml : Element
        {
            var resource = callingType.FullName + ".xaml";
            using (var stream = callingType.Assembly.GetManifestResourceStream(resource))
            {
                if (stream == null)
                    throw new XamlParseException($"No resource {resource} in {callingType.Assembly.GetName().Name}.");
                view.NameScope = new Dictionary<string, object>();
                Fill(view, XDocument.Load(stream).Root, view, view.NameScope);
            }
            return view;
        }

        // Sets the target's attributes from the element, then adds the element's children to it.
        static void Fill(object target, XElement element, object root, Dictionary<string, object> names)
        {
            var type = target.GetType();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name.LocalName;
                if (attribute.Name.NamespaceName == XamlNamespace)
                {
                    if (name == "Name" && names != null)
                    {
                        names[attribute.Value] = target;
                        ((Element)target).StyleId = attribute.Value;
                    }
                    continue;
                }
                var eventInfo = type.GetEvent(name);
                if (eventInfo != null)
                {
                    var method = root.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (method == null)
                        throw new XamlParseException($"No method {attribute.Value} on {root.GetType().FullName} for the event {name}.");
                    eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, root, method));
                    continue;
                }
                var property = type.GetProperty(name);
                if (property == null || !property.CanWrite)
                    continue; // what only a renderer uses: sizes, margins, colours, fonts, layout
                if (attribute.Value.StartsWith("{Binding"))
                {
                    // Everything after "{Binding" is taken as the path, so "{Binding Name,
                    // Mode=OneWay}" binds to a property named "Name, Mode=OneWay", which reads
                    // null; Xamarin.Forms parses each part.
                    var path = attribute.Value.Substring(8).TrimEnd('}').Trim();
                    ((BindableObject)target).Bindings.Add(new KeyValuePair<PropertyInfo, string>(property, path.StartsWith("Path=") ? path.Substring(5) : path));
                }
                else
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
            }
            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                {
                    var content = type.GetCustomAttribute<ContentPropertyAttribute>(true)
                        ?? throw new XamlParseException($"{type.Name} takes no content.");
                    Add(target, type.GetProperty(content.Name), child, root, names);
                    continue;
                }
                var property = type.GetProperty(child.Name.LocalName.Substring(dot + 1));
                if (property == null)
                    continue; // row and column definitions: a renderer's
                foreach (var item in child.Elements())
                    Add(target, property, item, root, names);
            }
        }

        static void Add(object target, PropertyInfo property, XElement element, object root, Dictionary<string, object> names)
        {
            var value = Create(element, root, names);
            if (property.GetValue(target) is IList list)
                list.Add(value);
            else
                property.SetValue(target, value);
            if (value is Element child && target is Element parent)
                child.Parent = parent;
        }

        // A DataTemplate keeps its content's element, and builds it anew for each item.
        static object Create(XElement element, object root, Dictionary<string, object> names)
        {
            var type = TypeOf(element.Name, root);
            if (type == typeof(DataTemplate))
            {
                var content = element.Elements().Single();
                // No name table is passed, so an x:Name inside a template neither registers nor
                // sets StyleId, and FindByName from a cell finds none of them; Xamarin.Forms gives
                // each built cell its own name scope.
                return new DataTemplate(() => Create(content, root, null));
            }
            var value = Activator.CreateInstance(type);
            Fill(value, element, root, names);
            return value;
        }

        static Type TypeOf(XName name, object root)
        {
            Type type;
            if (name.NamespaceName == FormsNamespace)
                type = typeof(Element).Assembly.GetType("Xamarin.Forms." + name.LocalName);
            else if (name.NamespaceName.StartsWith(ClrPrefix))
            {
                var parts = name.NamespaceName.Substring(ClrPrefix.Length).Split(';');
                var assembly = parts.Length > 1 ? parts[1].Substring("assembly=".Length) : root.GetType().Assembly.GetName().Name;
                type = Type.GetType($"{parts[0]}.{name.LocalName}, {assembly}");
            }
            else
                type = null;
            return type ?? throw new XamlParseException($"No type {name.LocalName} in {name.NamespaceName}.");
        }

        static object Convert(string value, Type type)
        {
            if (type == typeof(string) || type == typeof(object))
                return value;
            if (type == typeof(ImageSource))
                return (ImageSource)value;
            if (type.IsEnum)
                return Enum.Parse(type, value);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
