// Stand-in for the Shell32 COM interop types ImageProcess.GetFpsFromProperty uses. Compile only: the
// Folder comes from the Shell.Application COM object, which Mono cannot create.
namespace Shell32
{
    public interface FolderItem
    {
    }

    public interface Folder
    {
        FolderItem ParseName(string bName);
        string GetDetailsOf(object vItem, int iColumn);
    }
}
