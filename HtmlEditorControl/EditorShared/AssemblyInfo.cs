/*
 * Reads an assembly's title, version, copyright and company; a missing attribute reads as null.
 */
using System;
using System.Reflection;

namespace QuadeTia.HtmlEditorControl.EditorShared
{
    public class AssemblyInfo
    {
        public AssemblyInfo(Assembly assembly)
        {
            Title = attribute<AssemblyTitleAttribute>(assembly)?.Title;
            Version = assembly.GetName().Version.ToString();
            Copyright = attribute<AssemblyCopyrightAttribute>(assembly)?.Copyright;
            Company = attribute<AssemblyCompanyAttribute>(assembly)?.Company;
        }

        public string Title { get; private set; }

        public string Version { get; private set; }

        public string Copyright { get; private set; }

        public string Company { get; private set; }

        private static T attribute<T>(Assembly assembly) where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(assembly, typeof(T));
        }
    }
}
