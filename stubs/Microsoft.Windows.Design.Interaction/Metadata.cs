/*
 * Stand-in for the Visual Studio WPF designer's metadata API, written from its callers only: the
 * design assembly builds an attribute table, and the host reads it by type and member name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Windows.Design.Metadata
{
    /// <summary>
    /// Implemented by the class that a design assembly names in <see cref="ProvideMetadataAttribute"/>.
    /// </summary>
    public interface IProvideAttributeTable
    {
        AttributeTable AttributeTable { get; }
    }

    /// <summary>
    /// Names the design assembly's <see cref="IProvideAttributeTable"/> class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ProvideMetadataAttribute : Attribute
    {
        public ProvideMetadataAttribute(Type metadataProviderType)
        {
            MetadataProviderType = metadataProviderType;
        }

        public Type MetadataProviderType { get; private set; }
    }

    /// <summary>
    /// Collects attributes for types and their members.
    /// </summary>
    public class AttributeTableBuilder
    {
        private readonly List<Tuple<Type, string, Attribute>> _entries = new List<Tuple<Type, string, Attribute>>();

        public void AddCustomAttributes(Type type, params Attribute[] attributes)
        {
            AddCustomAttributes(type, null, attributes);
        }

        public void AddCustomAttributes(Type ownerType, string memberName, params Attribute[] attributes)
        {
            foreach (var attribute in attributes)
                _entries.Add(Tuple.Create(ownerType, memberName, attribute));
        }

        public AttributeTable CreateTable()
        {
            return new AttributeTable(_entries.ToList());
        }
    }

    /// <summary>
    /// The attributes collected by an <see cref="AttributeTableBuilder"/>.
    /// </summary>
    public sealed class AttributeTable
    {
        private readonly List<Tuple<Type, string, Attribute>> _entries;

        internal AttributeTable(List<Tuple<Type, string, Attribute>> entries)
        {
            _entries = entries;
        }

        public IEnumerable<Attribute> GetCustomAttributes(Type type)
        {
            return GetCustomAttributes(type, null);
        }

        public IEnumerable<Attribute> GetCustomAttributes(Type ownerType, string memberName)
        {
            return _entries.Where(e => e.Item1 == ownerType && e.Item2 == memberName).Select(e => e.Item3);
        }
    }
}
