/*
 * Stand-in for the Visual Studio WPF designer's feature API, written from its callers only: the
 * attribute that names a feature provider for a control type.
 */
using System;

namespace Microsoft.Windows.Design.Features
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FeatureAttribute : Attribute
    {
        public FeatureAttribute(Type featureProviderType)
        {
            FeatureProviderType = featureProviderType;
        }

        public Type FeatureProviderType { get; private set; }
    }
}
