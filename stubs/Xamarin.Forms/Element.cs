// Stands in for Xamarin.Forms, which is not served here: bindable objects, elements, names and bindings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    public class BindableProperty
    {
        public string PropertyName { get; }

        BindableProperty(string propertyName)
        {
            PropertyName = propertyName;
        }

        public static BindableProperty CreateAttached(string propertyName)
        {
            return new BindableProperty(propertyName);
        }
    }

    public class BindableObject : INotifyPropertyChanged
    {
        readonly Dictionary<BindableProperty, object> values = new Dictionary<BindableProperty, object>();
        internal readonly List<KeyValuePair<PropertyInfo, string>> Bindings = new List<KeyValuePair<PropertyInfo, string>>();
        object bindingContext;

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;

        public object BindingContext
        {
            get { return bindingContext; }
            // Every logical child gets this context, even one given its own; Xamarin.Forms keeps a
            // child's explicitly set context.
            set
            {
                bindingContext = value;
                foreach (var binding in Bindings)
                    ApplyBinding(binding.Key, binding.Value);
                if (this is Element element)
                    foreach (var child in element.LogicalChildren)
                        child.BindingContext = value;
            }
        }

        /// <summary>
        /// Raises both events even for an unchanged value, where Xamarin.Forms raises none.
        /// </summary>
        public void SetValue(BindableProperty property, object value)
        {
            OnPropertyChanging(property.PropertyName);
            values[property] = value;
            OnPropertyChanged(property.PropertyName);
        }

        // Tells whether the value changed.
        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            OnPropertyChanging(propertyName);
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanging(string propertyName)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        // {Binding} reads the context itself, {Binding Path} its property; a missing property reads null.
        void ApplyBinding(PropertyInfo target, string path)
        {
            // The context is read once, when it is set; unlike Xamarin.Forms, later changes on the
            // source never reach the target.
            var value = string.IsNullOrEmpty(path) ? bindingContext : bindingContext?.GetType().GetProperty(path)?.GetValue(bindingContext);
            if (value == null || target.PropertyType.IsInstanceOfType(value))
                target.SetValue(this, value);
            else if (value is string file && target.PropertyType == typeof(ImageSource))
                target.SetValue(this, (ImageSource)file);
            else if (value is IConvertible)
                target.SetValue(this, Convert.ChangeType(value, target.PropertyType));
        }
    }

    public class Element : BindableObject
    {
        internal Dictionary<string, object> NameScope;

        public string StyleId { get; set; }

        public Element Parent { get; set; }

        public virtual IEnumerable<Element> LogicalChildren => Enumerable.Empty<Element>();

        protected static IEnumerable<Element> Only(Element child) => child == null ? Enumerable.Empty<Element>() : new[] { child };

        public object FindByName(string name)
        {
            for (var element = this; element != null; element = element.Parent)
                if (element.NameScope != null)
                    return element.NameScope.TryGetValue(name, out var found) ? found : null;
            return null;
        }
    }

    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name)
        {
            return (T)element.FindByName(name);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public string Name { get; }

        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }
    }
}
