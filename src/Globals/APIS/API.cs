/*
 * Exposes Win32 functions to managed code through P/Invoke: a high-resolution tick counter with
 * its frequency, lookup of a shell special folder's file-system path, and binding a thread to a
 * set of processors.
 */
using System;
namespace DataFileManager.Globals.APIS
{
    public class API
    {
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
        public static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
        public static extern bool QueryPerformanceFrequency(out long lpFrequency);
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderLocation", CharSet = System.Runtime.InteropServices.CharSet.Auto)]        //SHGetSpecialFolderLocation & SHGetPathFromIDList methods are referenced from shell32.dll file
        public static extern uint SHGetSpecialFolderLocation(IntPtr hWnd, int nFolder, out IntPtr Pidl);
        /// <summary>
        /// Call this after SHGetSpecialFolderLocation succeeds, passing its PIDL and a
        /// StringBuilder large enough for a full path; a nonzero return means the path was written.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetPathFromIDList")]
        public static extern int SHGetPathFromIDList(IntPtr pidl, System.Text.StringBuilder pszPath);
        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report the cause when the call returns zero.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "SetThreadAffinityMask", SetLastError = true)]
        public static extern IntPtr SetThreadAffinityMask(IntPtr hThread, IntPtr dwThreadAffinityMask);
    }
}
