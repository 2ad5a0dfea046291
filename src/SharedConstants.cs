/*
 * Holds a compile-time license flag; a const value is copied into callers when they compile.
 */
namespace WpfHtmlEditor.VisualStudio.Design
{
   internal static class SharedConstants
   {
      // change this value for licensed/evaluation version
      internal const bool IsLicensed = false;
   }
}
