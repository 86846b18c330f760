/*
 * Holds the loaded languages and skin folders, and applies them to a window's control tree.
 * LoadLanguages and LoadSkins fill the two dictionaries, and SetInfo names the current pair.
 * LoadFaceForControl then walks a control and everything beneath it, setting texts from the
 * language and images from the skin's folder for that form. Both loaders only add or replace
 * entries, and a missing folder leaves them unchanged, so a window is dressed with whatever was
 * found.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Evretix.Controls;
using PublicUntility;

namespace DRM.FaceManager
{
    /// <summary>
    /// The current skin and language. Languages are the ".Lan" files of the language folder
    /// ("FormName.ControlName=Text" lines, "FormName=Title" for a window); skins are the folders
    /// of the skins folder, holding "FormName/ControlName.png" (and "_On", "_Down", "_Disabled").
    /// </summary>
    public static class FaceOption
    {
        private static string skinName;
        private static string languageName;
        /// <summary>
        /// Keyed by the .Lan file name without its extension, so English.Lan is stored under
        /// English.
        /// </summary>
        private static readonly Dictionary<string, StringList> languages = new Dictionary<string, StringList>();
        private static readonly Dictionary<string, string> skins = new Dictionary<string, string>();

        public static void SetInfo(string skin, string language)
        {
            skinName = skin;
            languageName = language;
        }

        public static void LoadLanguages(string folder)
        {
            if (!Directory.Exists(folder)) return;
            foreach (string file in Directory.GetFiles(folder, "*.Lan"))
            {
                StringList list = new StringList();
                list.LoadFromFile(file);
                languages[Path.GetFileNameWithoutExtension(file)] = list;
            }
        }

        public static void LoadSkins(string folder)
        {
            if (!Directory.Exists(folder)) return;
            foreach (string dir in Directory.GetDirectories(folder))
            {
                skins[Path.GetFileName(dir)] = dir;
            }
        }

        /// <summary>
        /// Gives the window of the control, the control and all the controls on it the skin's images
        /// and the language's texts; the current language, else the first one loaded.
        /// </summary>
        public static void LoadFaceForControl(Control control)
        {
            Form form = control.FindForm() ?? control as Form;
            string formName = form != null ? form.Name : control.Name;
            // The ?? "" keeps a null name out of ContainsKey, which throws on null. With no
            // language loaded this yields null, and Apply then sets no text.
            StringList language = languages.ContainsKey(languageName ?? "") ? languages[languageName] : languages.Values.FirstOrDefault();
            // Images come from a subfolder named after the form, e.g. <skin>\About\Ok_Btn.png. An
            // unknown or unset skin gives null, and no image is changed.
            string skinFolder = skins.ContainsKey(skinName ?? "") ? Path.Combine(skins[skinName], formName) : null;
            Apply(control, control == form ? formName : formName + "." + control.Name, language, skinFolder);
        }

        private static void Apply(Control control, string key, StringList language, string skinFolder)
        {
            // An empty value leaves the control's own text in place.
            string text = language != null ? language.GetValue(key) : string.Empty;
            if (text != string.Empty)
            {
                control.Text = text;
            }
            if (skinFolder != null)
            {
                XuImageButton button = control as XuImageButton;
                PictureBox picture = control as PictureBox;
                if (button != null)
                {
                    // Each state image falls back to the button's current one when its file is
                    // absent.
                    button.MouNormal = LoadImage(skinFolder, control.Name, "") ?? button.MouNormal;
                    button.MouMouseOn = LoadImage(skinFolder, control.Name, "_On") ?? button.MouMouseOn;
                    button.MouMouseDown = LoadImage(skinFolder, control.Name, "_Down") ?? button.MouMouseDown;
                    button.MouDisabled = LoadImage(skinFolder, control.Name, "_Disabled") ?? button.MouDisabled;
                }
                else if (picture != null)
                {
                    // The form's pic_main is a PictureBox, so <skin>\FormName\pic_main.png becomes
                    // the window background.
                    picture.Image = LoadImage(skinFolder, control.Name, "") ?? picture.Image;
                }
            }
            // Children always get FormName.ChildName, however deep they sit: a button on pic_main
            // in About is About.Ok_Btn, not About.pic_main.Ok_Btn.
            string formName = key.Split('.')[0];
            foreach (Control child in control.Controls)
            {
                Apply(child, formName + "." + child.Name, language, skinFolder);
            }
        }

        private static Image LoadImage(string skinFolder, string name, string state)
        {
            string file = Path.Combine(skinFolder, name + state + ".png");
            return File.Exists(file) ? Image.FromFile(file) : null;
        }
    }
}
