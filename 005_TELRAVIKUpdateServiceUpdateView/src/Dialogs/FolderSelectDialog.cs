using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using DialogResult = System.Windows.Forms.DialogResult;
using TELRAVIK.UpdateService.Common;

namespace TELRAVIK.UpdateService.UpdateView.Dialogs
{
    /// <summary>
    /// Managed implementation of the Vista-style Folder Selection Dialog.
    /// </summary>
    /// <remarks>
    /// http://blogs.msdn.com/b/vistacompatteam/archive/2006/09/25/how-to-bring-up-the-vista-style-folder-selection-dialog-even-when-targeting-xp.aspx
    /// </remarks>
    internal static partial class FolderSelectDialog
    {
        /// <summary>
        /// Shows the Vista-style Folder Selection Dialog.
        /// </summary>
        /// <param name="initialDirectory">
        /// The initial directory.
        /// </param>
        /// <returns>
        /// The selected file path; otherwise, <see cref="String.Empty"/>.
        /// </returns>
        public static String ShowFolderSelectDialog(String initialDirectory, IReport report)
        {
            // Owner is the calling thread's active window, so the dialog is modal to it; with no
            // active window, or where user32 is missing (Mono), the handle is zero and the dialog
            // has no owner.
            IntPtr owner;
            try { owner = SafeNativeMethods.GetActiveWindow(); }
            catch (TypeLoadException) { owner = IntPtr.Zero; }
            return ShowFolderSelectDialog(owner, initialDirectory, report);
        }

        // We are using the most general exception handling that catches all possible exceptions because in case of an exception
        // we want to run exactly the same code in all cases.
        /// <summary>
        /// Shows the Vista-style Folder Selection Dialog.
        /// </summary>
        /// <param name="hwnd">
        /// The window handle of the native window that is owner of this dialog.
        /// </param>
        /// <param name="initialDirectory">
        /// The initial directory.
        /// </param>
        /// <returns>
        /// The selected file path; otherwise, <see cref="String.Empty"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The recovery path is the same for all exception types")]
        private static String ShowFolderSelectDialog(IntPtr hwnd, String initialDirectory, IReport report)
        {
            // A null or nonexistent folder is dropped, so both dialogs open at their default
            // location.
            if (!Directory.Exists(initialDirectory))
            {
                initialDirectory = String.Empty;
            }

            // Any failure in the shell dialog path is logged and falls through to the classic
            // FolderBrowserDialog below.
            try
            {
                IFileDialog dialog = (IFileDialog)new FileOpenDialog();
                IShellItem defaultFolder = null;

                try
                {
                    // FORCEFILESYSTEM keeps results to file system items, which GetDisplayName
                    // with SIGDN_FILESYSPATH needs.
                    dialog.SetOptions(FileOpenDialogOptions.FOS_PICKFOLDERS | FileOpenDialogOptions.FOS_FORCEFILESYSTEM);

                    if (!String.IsNullOrEmpty(initialDirectory))
                    {
                        uint attributes = 0;
                        IntPtr idl;
                        // The path becomes an absolute ID list and then a shell item; if either
                        // step fails, the dialog opens at its default folder without an error.
                        if (SafeNativeMethods.SHILCreateFromPath(initialDirectory, out idl, ref attributes) == (uint)HResult.S_OK)
                        {
                            if (SafeNativeMethods.SHCreateShellItem(
                                    IntPtr.Zero, // ParentFolder
                                    IntPtr.Zero, // Reserved
                                    idl,         // Desired folder as absolute IDLIST
                                    out defaultFolder
                                ) == 0)
                            {
                                dialog.SetFolder(defaultFolder);
                            }

                            // The shell item holds its own copy of the ID list.
                            Marshal.FreeCoTaskMem(idl);
                        }
                    }

                    // Show keeps its HRESULT, so a user cancel returns an empty string without the
                    // fallback, while any other failure throws into the catch and shows the
                    // classic dialog.
                    uint show = dialog.Show(hwnd);
                    if (show == (uint)HResult.ERROR_CANCELLED)
                    {
                        return String.Empty;
                    }
                    else if (show != (uint)HResult.S_OK)
                    {
                        throw Marshal.GetExceptionForHR((int)show);
                    }

                    // The initial folder's item is released here, and the result item takes its
                    // place in defaultFolder so the finally block releases it.
                    if (defaultFolder != null)
                    {
                        Marshal.ReleaseComObject(defaultFolder);
                        defaultFolder = null;
                    }

                    dialog.GetResult(out defaultFolder);
                    String directory;
                    defaultFolder.GetDisplayName(SIGDN.SIGDN_FILESYSPATH, out directory);
                    return directory;
                }
                finally
                {
                    // COM objects are released here on both return and throw instead of waiting
                    // for finalization.
                    Marshal.ReleaseComObject(dialog);

                    if (defaultFolder != null)
                    {
                        Marshal.ReleaseComObject(defaultFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                // Report is optional; without it the failure is not logged but the fallback still
                // runs.
                if (report != null)
                {
                    report.LogError(ErrorCode.Success, StringUtils.FormatInvariant("{0}.{1}", typeof(FolderSelectDialog).Name, System.Reflection.MethodBase.GetCurrentMethod().Name), true, ex, "Error displaying Vista-style folder selection dialog. Falling back to standard dialog.");
                }
            }

            // Reached only after the shell dialog path threw.
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // Rooting at the desktop lets the user browse to any folder; the preselected path
                // is set only when it survived the existence check.
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                if (!String.IsNullOrEmpty(initialDirectory))
                {
                    folderBrowserDialog.SelectedPath = initialDirectory;
                }

                // Empty string on cancel, the same as the shell dialog path.
                return folderBrowserDialog.ShowDialog() == DialogResult.OK ? folderBrowserDialog.SelectedPath : String.Empty;
            }
        }

        /// <summary>
        /// Flag values combine with OR; only PICKFOLDERS and FORCEFILESYSTEM are used.
        /// </summary>
        [Flags]
        enum FileOpenDialogOptions : uint
        {
            FOS_OVERWRITEPROMPT         = 0x00000002u,
            FOS_STRICTFILETYPES         = 0x00000004u,
            FOS_NOCHANGEDIR             = 0x00000008u,
            FOS_PICKFOLDERS             = 0x00000020u,
            FOS_FORCEFILESYSTEM         = 0x00000040u, // Ensure that items returned are filesystem items.
            FOS_ALLNONSTORAGEITEMS      = 0x00000080u, // Allow choosing items that have no storage.
            FOS_NOVALIDATE              = 0x00000100u,
            FOS_ALLOWMULTISELECT        = 0x00000200u,
            FOS_PATHMUSTEXIST           = 0x00000800u,
            FOS_FILEMUSTEXIST           = 0x00001000u,
            FOS_CREATEPROMPT            = 0x00002000u,
            FOS_SHAREAWARE              = 0x00004000u,
            FOS_NOREADONLYRETURN        = 0x00008000u,
            FOS_NOTESTFILECREATE        = 0x00010000u,
            FOS_HIDEMRUPLACES           = 0x00020000u,
            FOS_HIDEPINNEDPLACES        = 0x00040000u,
            FOS_NODEREFERENCELINKS      = 0x00100000u,
            FOS_DONTADDTORECENT         = 0x02000000u,
            FOS_FORCESHOWHIDDEN         = 0x10000000u,
            FOS_DEFAULTNOMINIMODE       = 0x20000000u,
            FOS_FORCEPREVIEWPANEON      = 0x40000000u,
            FOS_SUPPORTSTREAMABLEITEMS  = 0x80000000u
        }

        /// <summary>
        /// The only codes the result of Show is compared against.
        /// </summary>
        enum HResult : uint
        {
            S_OK = 0x00000000u,
            ERROR_CANCELLED = 0x800704C7u
        }

        /// <summary>
        /// Members must stay in native vtable order; reordering, inserting or removing one makes
        /// calls land on the wrong method.
        /// </summary>
        [ComImport]
        [Guid("42f85136-db7e-439c-85f1-e4075d135fc8")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface IFileDialog
        {
            /// <summary>
            /// PreserveSig returns the HRESULT instead of throwing, so a cancel can be checked as a
            /// value.
            /// </summary>
            [PreserveSig]
            uint Show(IntPtr parent);
            void SetFileTypes(uint cFileTypes, int[] rgFilterSpec);
            void SetFileTypeIndex(uint iFileType);
            void GetFileTypeIndex(out uint iFileType);
            void Advise(IntPtr pfde, out uint pdwCookie);
            void Unadvise(uint dwCookie);
            void SetOptions(FileOpenDialogOptions fos);
            void GetOptions(out FileOpenDialogOptions pfos);
            void SetDefaultFolder(IShellItem psi);
            uint SetFolder(IShellItem psi);
            void GetFolder(out IShellItem ppsi);
            void GetCurrentSelection(out IShellItem ppsi);
            void SetFileName([MarshalAs(UnmanagedType.LPWStr)] string pszName);
            void GetFileName([MarshalAs(UnmanagedType.LPWStr)] out string pszName);
            void SetTitle([MarshalAs(UnmanagedType.LPWStr)] string pszTitle);
            void SetOkButtonLabel([MarshalAs(UnmanagedType.LPWStr)] string pszText);
            void SetFileNameLabel([MarshalAs(UnmanagedType.LPWStr)] string pszLabel);
            void GetResult(out IShellItem ppsi);
            void AddPlace(IShellItem psi, int fdap);
            void SetDefaultExtension([MarshalAs(UnmanagedType.LPWStr)] string pszDefaultExtension);
            void Close(int hr);
            void SetClientGuid(ref Guid guid);
            void ClearClientData();
            void SetFilter(IntPtr pFilter);
        }

        /// <summary>
        /// Passed to GetDisplayName; only SIGDN_FILESYSPATH is used.
        /// </summary>
        enum SIGDN : uint
        {
            SIGDN_NORMALDISPLAY = 0x00000000,           // SHGDN_NORMAL | SHGDN_INFOLDER
            SIGDN_PARENTRELATIVEPARSING = 0x80018001,   // SHGDN_INFOLDER | SHGDN_FORPARSING
            SIGDN_DESKTOPABSOLUTEPARSING = 0x80028000,  // SHGDN_FORPARSING
            SIGDN_PARENTRELATIVEEDITING = 0x80031001,   // SHGDN_INFOLDER | SHGDN_FOREDITING
            SIGDN_DESKTOPABSOLUTEEDITING = 0x8004c000,  // SHGDN_FORPARSING | SHGDN_FOREDITING
            SIGDN_FILESYSPATH = 0x80058000,             // SHGDN_FORPARSING
            SIGDN_URL = 0x80068000,                     // SHGDN_FORPARSING
            SIGDN_PARENTRELATIVEFORADDRESSBAR = 0x8007c001,     // SHGDN_INFOLDER | SHGDN_FORPARSING | SHGDN_FORADDRESSBAR
            SIGDN_PARENTRELATIVE = 0x80080001,          // SHGDN_INFOLDER
            SIGDN_PARENTRELATIVEFORUI = 0x80094001
        }

        /// <summary>
        /// Members must stay in native vtable order, as with IFileDialog.
        /// </summary>
        [ComImport]
        [Guid("43826d1e-e718-42ee-bc55-a1e261c37bfe")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface IShellItem
        {
            void BindToHandler(IntPtr pbc,
                [MarshalAs(UnmanagedType.LPStruct)] Guid bhid,
                [MarshalAs(UnmanagedType.LPStruct)] Guid riid,
                out IntPtr ppv);
            void GetParent(out IShellItem ppsi);
            void GetDisplayName(SIGDN sigdnName, [MarshalAs(UnmanagedType.LPWStr)] out string ppszName);
            void GetAttributes(uint sfgaoMask, out uint psfgaoAttribs);
            void Compare(IShellItem psi, uint hint, out int piOrder);
        }

        /// <summary>
        /// Native methods for folder selection dialog.
        /// </summary>
        static class SafeNativeMethods
        {
            [DllImport("user32.dll")]
            internal static extern IntPtr GetActiveWindow();

            /// <summary>
            /// Returns an HRESULT, which the caller compares with S_OK.
            /// </summary>
            [DllImport("shell32.dll")]
            internal static extern uint SHILCreateFromPath(
                [MarshalAs(UnmanagedType.LPWStr)] string pszPath,
                out IntPtr ppIdl,
                ref uint rgflnOut
                );

            /// <summary>
            /// With null parent arguments the ID list is taken as absolute; returns 0 on success.
            /// </summary>
            [DllImport("shell32.dll")]
            internal static extern uint SHCreateShellItem(
                IntPtr pidlParent,
                IntPtr psfParent,
                IntPtr pidl,
                out IShellItem ppsi
            ); 
        }
    }
}
