/*
 * Writes and removes the registry entries under HKEY_CLASSES_ROOT\CLSID that register a .NET type
 * as an ActiveX control. RegisterControl opens or creates the key named by the type's GUID in
 * braced form, then adds Control, MiscStatus, TypeLib, Version and InprocServer32 subkeys, closing
 * each one after writing it. UnRegisterControl deletes that key with everything beneath it.
 */
using System;
using System.Runtime.InteropServices;

namespace BizDraw.Interop
{
    public class ComRegistration
    {
        #region methods
        public static void RegisterControl(Type t)
        {
            string s = "CLSID\\" + t.GUID.ToString("B");

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(s, true);
            
            // A missing key is created; if creation also yields null, the method returns without
            // registering anything.
            if( key == null )
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(s);
            
            if (key == null)
                return;
            
            // Control is created empty and closed at once; no values are written to it.
            Microsoft.Win32.RegistryKey subKey = key.CreateSubKey("Control");
            if (subKey != null) subKey.Close();

            subKey = key.CreateSubKey("MiscStatus");
            if (subKey != null)
            {
                subKey.SetValue("", "131457", Microsoft.Win32.RegistryValueKind.String);
                subKey.Close();
            }
            subKey = key.CreateSubKey("TypeLib");
            Guid g;
            if (subKey != null)
            {
                g = Marshal.GetTypeLibGuidForAssembly(t.Assembly);
                subKey.SetValue("", g.ToString("B"), Microsoft.Win32.RegistryValueKind.String);
                subKey.Close();
            }
            subKey = key.CreateSubKey("Version");
            int i, j;
            if (subKey != null)
            {
                // The version is stored as major.minor, so a major of 1 and a minor of 0 give
                // "1.0".
                Marshal.GetTypeLibVersionForAssembly(t.Assembly, out i, out j);
                subKey.SetValue("", string.Format("{0}.{1}", i, j));
                subKey.Close();
            } 
            subKey = key.CreateSubKey("InprocServer32");
            if (subKey != null)
            {
                // Only the CodeBase value, the assembly's location, is written under
                // InprocServer32 here.
                subKey.SetValue("CodeBase", t.Assembly.CodeBase);
                subKey.Close();
            }
            key.Close();
        }
        public static void UnRegisterControl(Type t)
        {
            string s = "CLSID\\" + t.GUID.ToString("B");
            // DeleteSubKeyTree(string) throws ArgumentException when the key does not exist, so
            // unregistering a type that was never registered fails.
            Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(s);
        }
        #endregion
    }
}
