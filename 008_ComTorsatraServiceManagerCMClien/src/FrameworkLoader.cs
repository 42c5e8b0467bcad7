/*
 * Reads three appSettings values naming an assembly, a class and a method, loads that assembly and
 * calls the method with the command-line arguments. Any failure on this path, including an
 * exception thrown inside the called method, ends in one error message box rather than an
 * unhandled crash.
 */
using System.Configuration;
using System.Reflection;
using System;

using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.CMClient
{
    public class FrameworkLoader
    {
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                string assemblyName = ConfigurationManager.AppSettings["client_assembly"];
                string classname = ConfigurationManager.AppSettings["startup_class"];
                string startupMethod = ConfigurationManager.AppSettings["startup_method"];

                // A missing key yields null, so null and empty both stop startup before any
                // assembly is loaded.
                if (assemblyName == null || assemblyName.Length == 0)
                {
                    throw new Exception("Client Assembly name couldn't be empty");
                }
                if (classname == null || classname.Length == 0)
                {
                    throw new Exception("Startup Class name couldn't be empty");
                }
                if (startupMethod == null || startupMethod.Length == 0)
                {
                    throw new Exception("Startup Method name couldn't be empty");
                }

                Assembly asm = Assembly.Load(assemblyName);
                // GetType returns null for an unknown class name instead of throwing, hence the
                // explicit check.
                Type type = asm.GetType(classname);
                if (type == null)
                {
                    throw new Exception("Startup Class '" + classname + "' not found in assembly");
                }

                object startupObject = null;

                // With a null target only a static method can be called; wrapping args keeps the
                // string array as one parameter.
                type.InvokeMember(startupMethod, BindingFlags.InvokeMethod, null, startupObject, new Object[] { args });
            }
            catch (TargetInvocationException saie)
            {
                // Reflection wraps the called method's exception, so the inner message is shown
                // rather than the wrapper's.
                ShowLoadError(saie.InnerException.Message);
            }
            catch (Exception e)
            {
                ShowLoadError(e.Message);
            }
        }

        static void ShowLoadError(string errorMessage)
        {
            
            MessageBox.Show("Application startup error. Error information:\n" + errorMessage, "Service Manager error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
