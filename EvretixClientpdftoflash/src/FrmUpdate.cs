using DRM.FaceManager;

namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// Update window that MainForm shows once loaded.
    /// </summary>
    public class FrmUpdate : FormBase
    {
        public FrmUpdate()
        {
            Name = "FrmUpdate";
            Text = "Update";
            FaceOption.LoadFaceForControl(this);
        }
    }
}
