// InstallUtil /u の代わりの例: Mono の installutil.exe は /u で Install を呼ぶため、[RunInstaller(true)] の Installer を作り Uninstall を呼ぶ
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

namespace MyOnePointInstallCustomize
{

    class UninstallExample
    {

        static void Main(string[] args)
        {
            foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes())
            {
                RunInstallerAttribute attribute = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (typeof(Installer).IsAssignableFrom(type) && attribute != null && attribute.RunInstaller)
                {
                    using (Installer installer = (Installer)Activator.CreateInstance(type))
                    {
                        installer.Uninstall(null);
                    }
                }
            }
        }
    }

}
