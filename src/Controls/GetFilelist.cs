/*
 * Small types of the workspace: the file lister, the page-table entry of the 14 file and the
 * WM_COPYDATA block used to pass copied objects to another running instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace BizDraw.Controls
{
    public class GetFilelist
    {
        /// <summary>Bare names of the files in dir ending in "." + ext; empty when dir is missing.</summary>
        public List<string> FileList(string dir, string ext)
        {
            List<string> list = new List<string>();
            if (!Directory.Exists(dir))
                return list;
            foreach (string file in Directory.GetFiles(dir, "*." + ext))
                list.Add(Path.GetFileName(file));
            return list;
        }
    }

    /// <summary>One page of the 14 file's page table: record count and file offset.</summary>
    public struct PageAndAdd
    {
        public int nNum;
        public int nAddress;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }
}
