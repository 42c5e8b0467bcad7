/*
 * Loads a DevExpress WinForms skin assembly from the application's current version folder and
 * makes its skin the default look and feel, falling back to the built-in "VS2010" skin when that
 * is not possible. Init enables form skinning, then gets the lazily created singleton, whose
 * constructor tries once to load the assembly; ApplySkin then registers it and sets the style. A
 * failed load is logged and leaves the assembly null, so registration reports false and the
 * fallback skin is used.
 */
using Com.Torsatra.ServiceManager.Config.Settings;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Helpers
{
    public class SkinManager
    {
        private static SkinManager instance;
        private const string SM_SKIN_NAME = "Service Manager";
        private const string DEFAULT_SKIN_NAME = "VS2010";
        private const string SM_SKIN_ASSEMBLY_NAME = "SmSkin.dll";
        private readonly Assembly smSkinAssembly;
        private static readonly object mutex = new object();

        /// <summary>
        /// Double-checked locking: the second null test inside the lock stops two threads that both
        /// saw null from each creating an instance and loading the assembly twice.
        /// </summary>
        public static SkinManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new SkinManager();
                        }
                    }
                }
                return instance;
            }
        }

        private SkinManager()
        {
            try
            {
                this.smSkinAssembly = Assembly.LoadFrom(GetWinFormSkinsFullPath);
            }
            catch (Exception e)
            {
                MessageHelper.LogGUIError(e);
            }
        }

        public static void Init()
        {
            DevExpress.Skins.SkinManager.EnableFormSkins();
            Instance.ApplySkin();
        }

        public void ApplySkin()
        {
            if (RegisterSmSkin())
            {
                UserLookAndFeel.Default.SetSkinStyle(SM_SKIN_NAME);
            }
            else
            {
                UserLookAndFeel.Default.SetSkinStyle(DEFAULT_SKIN_NAME);
            }
        }

        private static string GetWinFormSkinsFullPath
        {
            get
            {
                return Path.Combine(Application.StartupPath, AutoUpdaterConfig.Instance.CurrentAppVersionPath, SM_SKIN_ASSEMBLY_NAME);
            }
        }

        private bool RegisterSmSkin()
        {
            // An already registered skin counts as success, so repeated ApplySkin calls do not
            // register the assembly again.
            if (DevExpress.Skins.SkinManager.Default.Skins[SM_SKIN_NAME] != null)
            {
                return true;
            }
            if (this.smSkinAssembly == null)
            {
                return false;
            }
            return DevExpress.Skins.SkinManager.Default.RegisterAssembly(this.smSkinAssembly);
        }
    }
}
