/*
 * Registers the running executable as an enabled authorised application in the current firewall
 * profile through late-bound COM calls. It builds the application object first, then walks from
 * the manager to the local policy, the current profile and its application list, and adds it
 * there.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace AdsKiller.Engine.Networking
{
    /// <summary>
    /// The Windows Firewall, through its COM API (HNetCfg.FwMgr). Where there is none, its
    /// members throw.
    /// </summary>
    public class WindowsFirewall
    {
        /// <summary>
        /// Adds AdsKiller.exe to the firewall's authorised applications.
        /// </summary>
        public void AddMainApplication()
        {
            // Passing true makes GetTypeFromProgID throw when the ProgID is not registered,
            // instead of returning null.
            object manager = Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwMgr", true));
            object application = Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication", true));
            Invoke(application, "ProcessImageFileName", BindingFlags.SetProperty, Application.ExecutablePath);
            Invoke(application, "Name", BindingFlags.SetProperty, "AdsKiller");
            Invoke(application, "Enabled", BindingFlags.SetProperty, true);
            object policy = Invoke(manager, "LocalPolicy", BindingFlags.GetProperty);
            object profile = Invoke(policy, "CurrentProfile", BindingFlags.GetProperty);
            object applications = Invoke(profile, "AuthorizedApplications", BindingFlags.GetProperty);
            Invoke(applications, "Add", BindingFlags.InvokeMethod, application);
        }

        private static object Invoke(object target, string name, BindingFlags flags, params object[] args)
        {
            // Calls the member through InvokeMember on the object's runtime type, as no interop
            // types are referenced; the flags choose a property get, a property set or a method
            // call.
            return target.GetType().InvokeMember(name, flags, null, target, args);
        }
    }
}
