/*
 * Reads, creates and writes registry entries under any root key the caller passes, such as the
 * public hive fields, opening a temporary subkey handle in each method and closing it before
 * returning.
 */
using System;
using Microsoft.Win32;


namespace RegUtils
{
    public class RegistryUtilities
    {
        public RegistryKey regKeyLocalMachine = Registry.LocalMachine;
        public RegistryKey regKeyClassesRoot = Registry.ClassesRoot;
        public RegistryKey regKeyCurrentUser = Registry.CurrentUser;
        public RegistryKey regKeyUsers = Registry.Users;
        public RegistryKey regKeyCurrentConfig = Registry.CurrentConfig;
        public RegistryKey regKeyDynData = Registry.DynData;
        public RegistryKey reKeyPerformanceData = Registry.PerformanceData;
        

        /// <summary>
        /// A missing paramName yields null; a missing subKey makes OpenSubKey return null, so the
        /// GetValue call throws.
        /// </summary>
        public object  ReturnRegistryValue(RegistryKey rootKey,string subKey,string paramName)
        {
            object regTypeValue;//значение из реестра
            RegistryKey tmpRegKey = rootKey.OpenSubKey(subKey);
            try
            {
                regTypeValue = tmpRegKey.GetValue(paramName);
                tmpRegKey.Close();
            }
            catch (Exception ex)
               { throw ex; }
            return regTypeValue;
        }
       
        public void AddRegistryKey(RegistryKey rootKey, string keyName)
        {
            // CreateSubKey also opens an existing key and creates any missing intermediate keys.
            RegistryKey tmpRegKey = rootKey.CreateSubKey(keyName);
            tmpRegKey.Close();
        }
       

        public void AddValueName_Data(RegistryKey rootKey ,string subKey, string name, object data)
        {
            // Opening writable is required for SetValue; the subkey must already exist, for
            // example by calling AddRegistryKey first.
            RegistryKey tmpRegKey = rootKey.OpenSubKey(subKey, true);
            tmpRegKey.SetValue(name, data);
            tmpRegKey.Close();
            
        }
    }

    
}
