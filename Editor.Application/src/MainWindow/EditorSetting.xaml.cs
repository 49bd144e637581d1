/*
 * Backs a settings panel of twelve numeric text boxes (add, update and delete counts for plan,
 * group, keyword and idea) and a pair of validation check boxes. LoadConfig fills the controls
 * from the shared static OnlineConfig.Upload and EditorConfig.IgnoreValidate. SaveConfig reads
 * them back, replaces OnlineConfig.Upload and persists both settings through EditorSettingManager.
 * In between, one LostFocus handler clamps each box to its own range, and the default button
 * rewrites the boxes without saving. Every method except the constructor catches and logs its own
 * exceptions, so a failure leaves the panel open instead of propagating.
 */
using Editor.Application.Manager;
using Editor.Domain;
using Editor.Domain.Config;
using Editor.Domain.Setting;
using log4net;
using Pro.Common;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Editor.Application.MainWindow
{
    /// <summary>
    /// EditorSetting.xaml 的交互逻辑
    /// </summary>
    public partial class EditorSetting : UserControl
    {
        /// <summary>
        /// Passed as the log message, so entries logged by this control can be told apart from
        /// those of other classes.
        /// </summary>
        private const string ClassName = "EditorSetting";

        public EditorSetting()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because the named controls exist
            // only once the XAML has been loaded.
            this.InitEvent();
        }

        private void InitEvent()
        {
            try
            {
                this.Button_Default.Click += this.Button_Default_Click;

                // All twelve boxes share one handler, which picks the range from the sender's
                // Name, so a box renamed in XAML falls to the default case and is no longer
                // clamped.
                this.TextBox_PlanAdd.LostFocus += TextBox_LostFocus;
                this.TextBox_PlanUpdate.LostFocus += TextBox_LostFocus;
                this.TextBox_PlanDelete.LostFocus += TextBox_LostFocus;

                this.TextBox_GroupAdd.LostFocus += TextBox_LostFocus;
                this.TextBox_GroupUpdate.LostFocus += TextBox_LostFocus;
                this.TextBox_GroupDelete.LostFocus += TextBox_LostFocus;

                this.TextBox_KeywordAdd.LostFocus += TextBox_LostFocus;
                this.TextBox_KeywordUpdate.LostFocus += TextBox_LostFocus;
                this.TextBox_KeywordDelete.LostFocus += TextBox_LostFocus;

                this.TextBox_IdeaAdd.LostFocus += TextBox_LostFocus;
                this.TextBox_IdeaUpdate.LostFocus += TextBox_LostFocus;
                this.TextBox_IdeaDelete.LostFocus += TextBox_LostFocus;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(LogName.Print.ToString()).Error(ClassName, ex);
            }
        }

        /// <summary>
        /// Reads the shared static configuration, so the boxes show whatever was last assigned to
        /// OnlineConfig.Upload; until this is called they keep their previous text.
        /// </summary>
        public void LoadConfig()
        {
            try
            {
                this.TextBox_PlanAdd.Text = OnlineConfig.Upload.PlanAddCount.ToString();
                this.TextBox_PlanUpdate.Text = OnlineConfig.Upload.PlanUpdateCount.ToString();
                this.TextBox_PlanDelete.Text = OnlineConfig.Upload.PlanDeleteCount.ToString();

                this.TextBox_GroupAdd.Text = OnlineConfig.Upload.GroupAddCount.ToString();
                this.TextBox_GroupUpdate.Text = OnlineConfig.Upload.GroupUpdateCount.ToString();
                this.TextBox_GroupDelete.Text = OnlineConfig.Upload.GroupDeleteCount.ToString();

                this.TextBox_KeywordAdd.Text = OnlineConfig.Upload.KeywordAddCount.ToString();
                this.TextBox_KeywordUpdate.Text = OnlineConfig.Upload.KeywordUpdateCount.ToString();
                this.TextBox_KeywordDelete.Text = OnlineConfig.Upload.KeywordDeleteCount.ToString();

                this.TextBox_IdeaAdd.Text = OnlineConfig.Upload.IdeaAddCount.ToString();
                this.TextBox_IdeaUpdate.Text = OnlineConfig.Upload.IdeaUpdateCount.ToString();
                this.TextBox_IdeaDelete.Text = OnlineConfig.Upload.IdeaDeleteCount.ToString();

                // Zero means validation is on; any other value, not just 1, selects the ignore
                // box, and the two boxes are always set opposite to each other.
                if (EditorConfig.IgnoreValidate == 0)
                {
                    this.CheckBox_Validate.IsChecked = true;
                    this.CheckBox_IgnoreValidate.IsChecked = false;
                }
                else
                {
                    this.CheckBox_Validate.IsChecked = false;
                    this.CheckBox_IgnoreValidate.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(LogName.Print.ToString()).Error(ClassName, ex);
            }
        }

        public void SaveConfig()
        {
            try
            {
                // Values are taken as typed: range limits come only from the LostFocus handler, so
                // a box that never lost focus is saved exactly as LoadConfig or the default button
                // left it.
                int temp = 0;
                UploadSetting uploadSetting = new UploadSetting();

                temp = MyConvert.ToInt(this.TextBox_PlanAdd.Text);
                uploadSetting.PlanAddCount = temp;

                temp = MyConvert.ToInt(this.TextBox_PlanUpdate.Text);
                uploadSetting.PlanUpdateCount = temp;

                temp = MyConvert.ToInt(this.TextBox_PlanDelete.Text);
                uploadSetting.PlanDeleteCount = temp;

                temp = MyConvert.ToInt(this.TextBox_GroupAdd.Text);
                uploadSetting.GroupAddCount = temp;

                temp = MyConvert.ToInt(this.TextBox_GroupUpdate.Text);
                uploadSetting.GroupUpdateCount = temp;

                temp = MyConvert.ToInt(this.TextBox_GroupDelete.Text);
                uploadSetting.GroupDeleteCount = temp;

                temp = MyConvert.ToInt(this.TextBox_KeywordAdd.Text);
                uploadSetting.KeywordAddCount = temp;

                temp = MyConvert.ToInt(this.TextBox_KeywordUpdate.Text);
                uploadSetting.KeywordUpdateCount = temp;

                temp = MyConvert.ToInt(this.TextBox_KeywordDelete.Text);
                uploadSetting.KeywordDeleteCount = temp;

                temp = MyConvert.ToInt(this.TextBox_IdeaAdd.Text);
                uploadSetting.IdeaAddCount = temp;

                temp = MyConvert.ToInt(this.TextBox_IdeaUpdate.Text);
                uploadSetting.IdeaUpdateCount = temp;

                temp = MyConvert.ToInt(this.TextBox_IdeaDelete.Text);
                uploadSetting.IdeaDeleteCount = temp;

                // The in-memory setting is replaced before it is written out, so if
                // SaveUploadSetting throws, the running session already uses the new counts while
                // storage keeps the old ones.
                OnlineConfig.Upload = uploadSetting;
                EditorSettingManager.SaveUploadSetting(uploadSetting);

                EditorConfigSetting editorConfigSetting = new EditorConfigSetting();
                // IsChecked is a nullable bool, so an indeterminate state counts as unchecked and
                // turns validation off; IgnoreRepeatCheck and IgnoreValidate are changed together,
                // but only IgnoreValidate is carried into the fresh EditorConfigSetting and
                // persisted.
                if (this.CheckBox_Validate.IsChecked == true)
                {
                    EditorConfig.IgnoreRepeatCheck = EditorConfig.IgnoreValidate = 0;
                    editorConfigSetting.IgnoreValidate = 0;
                }
                else
                {
                    EditorConfig.IgnoreRepeatCheck = EditorConfig.IgnoreValidate = 1;
                    editorConfigSetting.IgnoreValidate = 1;
                }

                EditorSettingManager.SaveEditorConfigSetting(editorConfigSetting);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(LogName.Print.ToString()).Error(ClassName, ex);
            }
        }

        /// <summary>
        /// Rewrites the box with its parsed value clamped to that box's range, and empty text
        /// becomes 0 before clamping. For example, 250 in TextBox_PlanAdd becomes 100, a cleared
        /// TextBox_PlanDelete becomes 1, and 20000 in TextBox_KeywordAdd becomes 10000.
        /// </summary>
        void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBox textBox = sender as TextBox;
                string name = textBox.Name;
                string text = textBox.Text;
                int value = 0;
                if (!string.IsNullOrEmpty(text))
                {
                    value = MyConvert.ToInt(text);
                }

                switch (name)
                {
                    case "TextBox_PlanAdd":
                    case "TextBox_PlanUpdate":
                        if (value < 1)
                            value = 1;
                        if (value > 100)
                            value = 100;
                        break;
                    case "TextBox_PlanDelete":
                        if (value < 1)
                            value = 1;
                        if (value > 10)
                            value = 10;
                        break;
                    case "TextBox_GroupAdd":
                    case "TextBox_GroupUpdate":
                        if (value < 1)
                            value = 1;
                        if (value > 5000)
                            value = 5000;
                        break;
                    case "TextBox_GroupDelete":
                    case "TextBox_KeywordAdd":
                    case "TextBox_KeywordUpdate":
                    case "TextBox_KeywordDelete":
                        if (value < 1)
                            value = 1;
                        if (value > 10000)
                            value = 10000;
                        break;
                    case "TextBox_IdeaAdd":
                    case "TextBox_IdeaUpdate":
                        if (value < 1)
                            value = 1;
                        if (value > 3000)
                            value = 3000;
                        break;
                    case "TextBox_IdeaDelete":
                        if (value < 1)
                            value = 1;
                        if (value > 10000)
                            value = 10000;
                        break;
                    // Unknown names keep the parsed value unclamped, so an empty box here is
                    // written back as 0.
                    default:
                        break;
                }

                // Writing the value back also normalizes what the user typed into the plain
                // integer form.
                textBox.Text = value.ToString();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(LogName.Print.ToString()).Error(ClassName, ex);
            }
        }

        /// <summary>
        /// Writes preset counts as text only. Nothing is saved until SaveConfig runs, and because
        /// setting Text does not raise LostFocus, these presets skip the range check.
        /// </summary>
        void Button_Default_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.TextBox_PlanAdd.Text = "20";
                this.TextBox_PlanUpdate.Text = "20";
                this.TextBox_PlanDelete.Text = "20";
                this.TextBox_GroupAdd.Text = "20";
                this.TextBox_GroupUpdate.Text = "20";
                this.TextBox_GroupDelete.Text = "20";
                this.TextBox_KeywordAdd.Text = "10";
                this.TextBox_KeywordUpdate.Text = "10";
                this.TextBox_KeywordDelete.Text = "10";
                this.TextBox_IdeaAdd.Text = "100";
                this.TextBox_IdeaUpdate.Text = "100";
                this.TextBox_IdeaDelete.Text = "100";
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(LogName.Print.ToString()).Error(ClassName, ex);
            }
        }
    }
}
