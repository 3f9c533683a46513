using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;

namespace MyOnePointInstallCustomize
{

    [RunInstaller(true)]
    public class MyOnePointCustomInstaller : Installer
    {

        private IContainer components = null;

        public MyOnePointCustomInstaller()
        {
            InitializeComponent();
        }

        public override void Uninstall(IDictionary savedState)
        {
            // 出力先フォルダを抽出
            string folderURLTmp = string.Empty;
            try
            {
                // Only the first matching folder is deleted; with no match the index throws and
                // the path stays empty.
                folderURLTmp = Directory.GetDirectories(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Jalnetra"), "MyOnePoint.exe_Url_*", SearchOption.TopDirectoryOnly)[0];
                Directory.Delete(folderURLTmp, true);
            }
            catch { }

            // Kosukeフォルダをクリア
            string folderJalnetra = string.Empty;
            try
            {
                // An empty path makes GetParent throw, which skips the parent cleanup.
                folderJalnetra = Directory.GetParent(folderURLTmp).ToString();
                string[] files = Directory.GetFiles(folderJalnetra, "*.*", SearchOption.TopDirectoryOnly);
                string[] dirs = Directory.GetDirectories(folderJalnetra, "*", SearchOption.TopDirectoryOnly);
                // The parent is removed only when empty, so other content in it survives.
                if (files.Length == 0 && dirs.Length == 0)
                {
                    try
                    {
                        Directory.Delete(folderJalnetra);
                    }
                    catch { }
                }
            }
            catch { }

            // Cleanup errors are swallowed, so the base uninstall always runs.
            base.Uninstall(savedState);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

}
