// Stand-in for the COM runtime's Marshal.ReleaseComObject for the DirectShow stand-in's graph, which
// is a plain managed object (Mono throws for those). Being in the global namespace, this class hides
// System.Runtime.InteropServices.Marshal from every file that imports that namespace at file level,
// so it hands on unchanged the other Marshal members those files call.
using System;

public static class Marshal
{
    public static int ReleaseComObject(object o)
    {
        var graph = o as DirectShowLib.FilterGraph;
        if (graph == null)
        {
            return System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
        }
        graph.Release();
        return 0;
    }

    public static Type GetTypeFromCLSID(Guid clsid) => System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(clsid);

    public static IntPtr ReadIntPtr(IntPtr ptr) => System.Runtime.InteropServices.Marshal.ReadIntPtr(ptr);
}
