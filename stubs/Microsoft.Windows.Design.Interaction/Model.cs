/*
 * Stand-in for the Visual Studio WPF designer's model API, written from the design assembly's calls
 * only. A ModelItem wraps a live object; its properties read and write that object's CLR
 * properties by reflection, so nested writes through Value reach the object the control holds.
 */
using System;
using System.Reflection;

namespace Microsoft.Windows.Design.Model
{
    /// <summary>
    /// An item of the designer's model tree over one live object.
    /// </summary>
    public class ModelItem
    {
        private readonly object _instance;

        public ModelItem(object instance)
        {
            if (instance == null)
                throw new ArgumentNullException("instance");
            _instance = instance;
            Properties = new ModelPropertyCollection(instance);
        }

        public Type ItemType
        {
            get { return _instance.GetType(); }
        }

        public ModelPropertyCollection Properties { get; private set; }
    }

    /// <summary>
    /// The properties of a model item, by name.
    /// </summary>
    public class ModelPropertyCollection
    {
        private readonly object _instance;

        internal ModelPropertyCollection(object instance)
        {
            _instance = instance;
        }

        public ModelProperty this[string name]
        {
            get
            {
                var info = _instance.GetType().GetProperty(name);
                if (info == null)
                    throw new ArgumentException(string.Format("{0} has no property {1}.", _instance.GetType(), name), "name");
                return new ModelProperty(_instance, info);
            }
        }
    }

    /// <summary>
    /// One property of a model item's object.
    /// </summary>
    public class ModelProperty
    {
        private readonly object _instance;
        private readonly PropertyInfo _info;

        internal ModelProperty(object instance, PropertyInfo info)
        {
            _instance = instance;
            _info = info;
        }

        public object ComputedValue
        {
            get { return _info.GetValue(_instance, null); }
        }

        /// <summary>
        /// A model item over the property's current object, or null where it holds none.
        /// </summary>
        public ModelItem Value
        {
            get
            {
                var value = ComputedValue;
                return value == null ? null : new ModelItem(value);
            }
        }

        public void SetValue(object value)
        {
            _info.SetValue(_instance, value, null);
        }
    }
}
