using System.Runtime.InteropServices;

namespace TELRAVIK.UpdateService.UpdateView.Dialogs
{
    internal static partial class FolderSelectDialog
    {
        /// <summary>
        /// The shell's file open dialog coclass, used through IFileDialog.
        /// </summary>
        [ComImport]
        [Guid("DC1C5A9C-E88A-4dde-A5A1-60F82A20AEF7")]
        class FileOpenDialog
        {
        }
    }
}
