/*
 * Edits a template preview image and a column range in a single reusable dialog. GetInstance
 * creates one window owned by the main window; ToShowDialog resets the result fields and shows it
 * modally for a given key and data type. Choosing an image copies the file into a per-key folder
 * and shows it on the button. Save needs an image path, then builds an ImageEditModel into
 * ReturnData and sets ReturnResult. Save, Cancel and the close box all only hide the window, so
 * the instance and its static image path carry over between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Pro.Common;
using Pro.ExControls.Windows;

namespace Editor.Application.Operate.Advanced
{
    /// <summary>
    /// ImageEdit.xaml 的交互逻辑
    /// </summary>
    public partial class ImageEdit : PopupWindow
    {
        /// <summary>
        /// The one shared instance. It is never cleared, because closing is turned into hiding.
        /// </summary>
        private static ImageEdit _instance;
        /// <summary>
        /// This field is static and is reset by ToShowDialog only when the key changes. A path
        /// chosen in an earlier session for the same key still satisfies the check in Save.
        /// </summary>
        private static string ImagePath = null;
        public bool ReturnResult;
        public ImageEditModel ReturnData;
        private EDataType _type;
        private DBKey Key;

        private ImageEdit()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Creates the window on the first call only. Later calls return the same hidden window
        /// with the control state it had before.
        /// </summary>
        public static ImageEdit GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ImageEdit();
                _instance.Owner = System.Windows.Application.Current.MainWindow;
                _instance.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            return _instance;
        }
        public void ToShowDialog(EDataType aDataType, DBKey aKey)
        {
            try
            {
                // The remembered image is dropped when the key differs from the previous one or
                // either key is null, so a path chosen for one key is not offered for another.
                if (Key == null || aKey == null || Key.Key != aKey.Key)
                    ImagePath = null;
                Key = aKey;
                // Results are reset before showing, so a caller sees false and null after a
                // dismissal through the close box.
                ReturnResult = false;
                ReturnData = null;
                // The combo box is reset only when the data type changes. _type starts at the
                // enum's default value, so a first call with that value skips the reset.
                if (_type != aDataType)
                {
                    _type = aDataType;

                    CreateComboBoxRange(_type);
                }
                // ShowDialog blocks until Save, Cancel or the closing handler hides the window;
                // after that the caller reads ReturnResult and ReturnData.
                InvokeHelper.Invoke(this, new Action(ShowDialogAction));
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void ShowDialogAction()
        {
            ShowDialog();
        }


        private ImageEditModel ConvertControlDataToData()
        {
            ImageEditModel aImageEdit = new ImageEditModel();
            try
            {
                CommonControlItem item = null;
                List<string> rangeList = null;
                item = this.ComboBox_Range.SelectedItem as CommonControlItem;
                if (item != null)
                {
                    // Coloums stays null when nothing is selected or the selected item's Value is
                    // not a List<string>.
                    rangeList = item.Value as List<string>;
                }
                aImageEdit.Coloums = rangeList;
                aImageEdit.ImagePath = ImagePath;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return aImageEdit;
        }
        private void Init()
        {
            try
            {
                this.Button_Save.Click += Button_Save_Click;
                this.Button_Cancel.Click += Button_Cancel_Click;
                this.Closing += ImageEdit_Closing;
                // The selected value comes from each item's Chinese member and the displayed text
                // from its Tag member.
                this.ComboBox_Range.SelectedValuePath = "Chinese";
                this.ComboBox_Range.DisplayMemberPath = "Tag";
                this.ComboBox_Range.SelectedIndex = 0;
                this.Button_ChangeImage.Click += Button_ChangeImage_Click;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void CreateComboBoxRange(EDataType aDataType)
        {
            InvokeHelper.Invoke(this, () =>
            {
                this.ComboBox_Range.SelectedIndex = 0;
            });

        }

        private string GetImagePath()
        {
            try
            {
                string path = "";
                Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
                dialog.DereferenceLinks = false;
                dialog.RestoreDirectory = true;
                dialog.DefaultExt = ".png";
                dialog.Filter = "图片文件(*.png,*.jpg)|*.png;*.jpg";

                dialog.RestoreDirectory = true;

                // A cancelled file dialog returns an empty string, which Button_ChangeImage_Click
                // treats as no change.
                if (dialog.ShowDialog() == true)
                {
                    path = dialog.FileName;
                    // The copy goes into a subfolder named after the current key, so Key must
                    // already be set by ToShowDialog. The folder is created when missing.
                    var fFolder = System.IO.Path.Combine(EditorConfig.TemplateImagePath, Key.Key);
                    if (!System.IO.Directory.Exists(fFolder))
                        System.IO.Directory.CreateDirectory(fFolder);

                    // The copy gets a fresh GUID-based name with no file extension, and File.Copy
                    // overwrites any file already at that path. Any failure is logged and yields
                    // an empty path.
                    string fileName = MyTools.NewGuid();
                    string destPath = System.IO.Path.Combine(fFolder, fileName);
                    System.IO.File.Copy(path, destPath, true);
                    path = destPath;
                }
                else
                {
                    path = "";
                }

                return path;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return "";
            }
        }

        private void Button_ChangeImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                string path = GetImagePath();
                if (!string.IsNullOrEmpty(path))
                {
                    // The background shows the copied file, not the original selection. If
                    // building the brush throws, the exception is logged and ImagePath keeps its
                    // previous value.
                    Button_ChangeImage.Background = new ImageBrush(new BitmapImage(new Uri(path, UriKind.RelativeOrAbsolute)));
                    ImagePath = path;
                }


            }
            catch (Exception ex)
            {
                LogHelper.Print.Error("选择模版图片出错", ex);
            }
        }

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.ReturnResult = false;
                this.ReturnData = null;
                Hide();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Save is refused with a message while no image path is set, and the window stays
                // open.
                if (string.IsNullOrEmpty(ImagePath))
                {
                    MessageDialog.Show("请先调整预览图");
                    return;
                }
                this.ReturnData = ConvertControlDataToData();
                this.ReturnResult = true;
                Hide();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        private void ImageEdit_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close and hiding instead keeps the shared instance reusable. A WPF
            // window that has really closed cannot be shown again with ShowDialog.
            e.Cancel = true;
            Hide();
        }
    }



}
