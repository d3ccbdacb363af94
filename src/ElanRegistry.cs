/*
 * Stores the program's scroll settings under one key in HKEY_CURRENT_USER and reads two facts
 * about the machine. A FingerSetting reads its value once, when it is constructed, so a
 * UserSetting is a snapshot and does not see later registry changes. Writes go through
 * SaveDataToRegistry_HCU.
 */
using System;
using System.Drawing;
using Microsoft.Win32;

namespace ETDSimpleUI.Library
{
    /// <summary>
    /// The program's settings, kept under one key of its own in HKEY_CURRENT_USER.
    /// </summary>
    public static class ElanRegistry
    {
        private const string UserKeyName = @"Software\ETDSimpleUI";
        public static uint Scroll_1F_Mode;
        public static uint Scroll_2F_Mode;
        /// <summary>
        /// Null until set; each MainForm constructor replaces it with a fresh snapshot.
        /// </summary>
        public static UserSetting RegUserSetting;

        public class FingerSetting
        {
            public readonly string RegName;
            public int Scroll_ComboSelect;

            public FingerSetting(string regName)
            {
                RegName = regName;
                // A missing key or value gives 1; a stored 3 gives 3.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(UserKeyName))
                    Scroll_ComboSelect = key == null ? 1 : Convert.ToInt32(key.GetValue(regName, 1));
            }
        }

        /// <summary>
        /// The settings as they are in the registry when it is created.
        /// </summary>
        public class UserSetting
        {
            public FingerSetting OneFinger = new FingerSetting("OneFinger_Scroll_ComboSelect");
            public FingerSetting TwoFinger = new FingerSetting("TwoFinger_Scroll_ComboSelect");
        }

        public static float DPIOffset
        {
            get
            {
                // The desktop's horizontal DPI over 96, so 144 DPI gives 1.5; a Graphics is
                // created and disposed on each read.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                    return g.DpiX / 96f;
            }
        }

        public static bool WIN8Version
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
                {
                    Version version;
                    // "6.2" passes and "6.1" fails; a missing key, a missing value or text that
                    // Version cannot parse gives false.
                    return key != null && Version.TryParse(Convert.ToString(key.GetValue("CurrentVersion")), out version) && version >= new Version(6, 2);
                }
            }
        }

        /// <summary>
        /// Writes the first count name/value pairs in order, creating the key if it is absent;
        /// count must not exceed either array's length.
        /// </summary>
        public static void SaveDataToRegistry_HCU(string[] names, object[] values, int count)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(UserKeyName))
            {
                for (int i = 0; i < count; i++)
                    key.SetValue(names[i], values[i]);
            }
        }
    }
}
