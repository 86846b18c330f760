/*
 * A property-grid editor that opens a modal file dialog for choosing an image. It copies the
 * chosen file into ParamLists.PageFlipViewImagePath, overwriting any file with the same name, and
 * stores only the bare file name as the property value.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using PublicUntility;

namespace Evretix.Client.pdftoflash
{
    public class PropertyGridFileItem : UITypeEditor
    {
        /// <summary>
        /// Holds the folder of the last chosen file for this editor instance. It stays empty until
        /// a pick succeeds, so the first dialog opens on the Desktop.
        /// </summary>
        private string SelectFilePath;
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edit = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (edit != null)
            {
                OpenFileDialog Dialog = new OpenFileDialog();
                if (string.IsNullOrEmpty(this.SelectFilePath))
                {
                    Dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }
                else
                {
                    Dialog.InitialDirectory = this.SelectFilePath;
                }

                Dialog.AddExtension = false;
                Dialog.CheckFileExists = true;
                Dialog.Filter = ("Image Files(*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif");

                Dialog.FilterIndex = 0;
                if (Dialog.ShowDialog().Equals(DialogResult.OK))
                {
                    // Keeps everything before the last separator, so C:\img\a.png becomes C:\img.
                    this.SelectFilePath = Dialog.FileNames[0].Remove(Dialog.FileNames[0].LastIndexOf(Path.DirectorySeparatorChar));
                    File.Copy(Dialog.FileName, ParamLists.PageFlipViewImagePath + "\\" + Path.GetFileName(Dialog.FileName), true);
                    return Path.GetFileName(Dialog.FileName);
                }
            }
            // If the dialog is cancelled, or the host offers no editor service, the property value
            // is left unchanged.
            return value;
        }
    }
}
