/*
 * Wraps Microsoft.Win32 registry calls for reading, writing, comparing and deleting values or
 * subkeys under a given root. It also adds or removes an application's entry in the machine-wide
 * Run key under HKEY_LOCAL_MACHINE. Each method closes the keys it opens before returning. The
 * Run-key methods check for the entry with IsHasSubKeyValue before opening that key themselves.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SiteMgr.Public
{
    public class RegistryHelper
    {
        /// <summary>
        /// 取得注规表特定路径的注册表项的值
        /// </summary>
        /// <param name="root"></param>
        /// <param name="subkey"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetRegistryData(RegistryKey root, string subkey, string name)
        {
            string RegData = "";
            RegistryKey key = root.OpenSubKey(subkey, false);
            if (key != null)
            {
                // A missing value yields the empty-string default, and a missing subkey also
                // returns empty, so the two cases give the same result.
                RegData = key.GetValue(name, "").ToString();
                key.Close();
            }
            return RegData;
        }
        /// <summary>
        /// 设置注册表项的值
        /// </summary>
        /// <param name="rootKey"></param>
        /// <param name="subkey"></param>
        /// <param name="appName"></param>
        /// <param name="value"></param>
        /// <param name="regValueKind"></param>

        public void SetRegistryData(RegistryKey rootKey, string subkey, string appName, string value, RegistryValueKind regValueKind)
        {
            // CreateSubKey opens the subkey for writing and creates any missing levels first, so
            // the value can be written even on a new path.
            RegistryKey key = rootKey.CreateSubKey(subkey);
            key.SetValue(appName, value, regValueKind);
            key.Close();
        }
        /// <summary>
        /// 删除注册表项
        /// </summary>
        /// <param name="root"></param>
        /// <param name="subkey"></param>
        /// <param name="name"></param>
        public void DeleteRegist(RegistryKey root, string subkey, string name)
        {
            // The subkey must exist, since OpenSubKey returns null for a missing one.
            RegistryKey key = root.OpenSubKey(subkey, true);
            // Only direct children of subkey are compared, ignoring case. A match is removed
            // together with everything beneath it, and no match leaves the registry unchanged.
            foreach(string keyName in key.GetSubKeyNames())
            {
                if (string.Equals(keyName, name, StringComparison.OrdinalIgnoreCase))
                {
                    key.DeleteSubKeyTree(name);
                }
            }
            key.Close();
        }
        /// <summary>
        /// 判断是否已是存在的注册表项
        /// </summary>
        /// <param name="rootKey"></param>
        /// <param name="subkey"></param>
        /// <param name="appName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool IsRegistryExist(RegistryKey rootKey, string subkey, string appName, string value)
        {
            RegistryKey key = null;
            try
            {
                // CreateSubKey creates the subkey when it is absent, so this check can add an
                // empty key as a side effect.
                key = rootKey.CreateSubKey(subkey);
                Object obj = key.GetValue(appName);
                if (obj == null)
                {
                    return false;
                }
                else
                {
                    // The value's string form is compared ordinally and case-sensitively, so a
                    // DWORD of 1 matches a value of "1".
                    if (obj.ToString() != value)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
                // The caller's rootKey is closed here as well, so that handle cannot be used after
                // this call.
                if (rootKey != null)
                {
                    rootKey.Close();
                }
            }
        }




        /// <summary>
        /// 将应用程序添加到注册表中，实现程序开机自动启动
        /// </summary>
        /// <param name="applicationName"></param>
        /// <param name="applicationPath"></param>
        public void RegForStartWithWindows(string applicationName, string applicationPath)
        {

            RegistryKey local = null;
            RegistryKey key = null;
            try
            {
                local = Registry.LocalMachine;
                // Checked before the Run key is opened here, since the check closes its own handle
                // on that key, and Mono's registry shares one handle between all opened on a path.
                bool isRegistered = IsHasSubKeyValue(applicationName);
                key = local.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                // An existing entry is left unchanged, even if it points to a different
                // application path.
                if (!isRegistered)
                {
                    key.SetValue(applicationName, applicationPath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
                if (local != null)
                {
                    local.Close();
                }
            }
        }
        /// <summary>
        /// 删除程序开机启动注册信息
        /// </summary>
        /// <param name="applicationName"></param>
        public void DeleteRegStartWithWindows(string applicationName)
        {
            RegistryKey local = null;
            RegistryKey key = null;
            try
            {
                local = Registry.LocalMachine;
                bool isRegistered = IsHasSubKeyValue(applicationName);
                key = local.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                if (isRegistered)
                {
                    // Passing false means a value that has disappeared since the check does not
                    // raise an exception.
                    key.DeleteValue(applicationName, false);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
                if (local != null)
                {
                    local.Close();
                }
            }
        }
        /// <summary>
        /// 判断是否设置 程序开机启动
        /// </summary>
        /// <param name="applicationName"></param>
        /// <returns></returns>
        public bool IsHasSubKeyValue(string applicationName)
        {
            RegistryKey local = null;
            RegistryKey key = null;
            try
            {
                local = Registry.LocalMachine;
                // Opened for reading only; a missing Run key means nothing is set.
                key = local.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                // Any stored value, even an empty string, counts as set; only an absent value
                // returns false.
                Object obj = key == null ? null : key.GetValue(applicationName);
                if (obj == null)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
                if (local != null)
                {
                    local.Close();
                }
            }
            return true;
        }
    }
}
