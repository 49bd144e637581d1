/*
 * Drives an idea editing panel: it wires the IdeaEdit control's text boxes, combo boxes and
 * buttons, loads the selected idea or ideas into them, and sends each changed field back through
 * Command.EditCommand.Idea_Edit. A load starts at ToLoadData, which records the key and queues a
 * request on LoadTask; its callback asks GetSelectedUuid for the selection and, under
 * LockLoadObject, either clears the panel, shows one idea with its errors, or blanks the panel for
 * batch editing. Edit handlers act only while EditCheck holds, which is after Init has finished
 * and a load has completed with a key and a non-empty selection. With one idea loaded, a field is
 * sent only when it differs from ideaModel; with several, BatchModel remembers the last values
 * sent. A DispatcherTimer holds back the text preview until typing pauses.
 */
using Editor.Application.Selector;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Common.TaskQueue;
using Editor.Domain.Config;
using Editor.Domain.EditorDB;
using Editor.Domain.Error;
using Pro.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Editor.Application.Operate.EditPanel
{
    /// <summary>
    /// Owns no data of its own beyond the loaded selection. It reads and writes the IdeaEdit
    /// control passed to the constructor, and the owner must set GetSelectedUuid before loading, or
    /// every load sees an empty selection.
    /// </summary>
    public class IdeaEditHelper
    {
        /// <summary>
        /// The view whose controls are filled and whose events are handled; set once in the
        /// constructor and used by every method.
        /// </summary>
        IdeaEdit ideaEdit;

        /// <summary>
        /// Supplied by the owner and called on each load to get the IDs of the selected ideas; when
        /// it is null, New_Load treats the selection as empty.
        /// </summary>
        public Func<List<long>> GetSelectedUuid;

        /// <summary>
        /// Set only when exactly one idea is selected and found. Its non-null value routes every
        /// edit handler to the single-item comparison path instead of BatchModel.
        /// </summary>
        MIdea ideaModel;//选中项编辑
        /// <summary>
        /// Summary text of the current multi-selection from New_GetMultiSelectedIDs. A new summary
        /// resets BatchModel and blanks the controls, and an unchanged one keeps them.
        /// </summary>
        string MultiIDs = "";

        /// <summary>
        /// Starts as an empty MIdea for each new multi-selection. The text handlers store each
        /// value they send here, so losing focus again with the same text sends nothing.
        /// </summary>
        MIdea BatchModel = null;//批量编辑/两个选中项的大部分编辑操作
        /// <summary>
        /// False from the moment ToLoadData is called until New_Load finishes a one- or multi-item
        /// load, so control events raised while data is being swapped are not sent as edits.
        /// </summary>
        bool CanLoad = false;
        /// <summary>
        /// Turned true only at the end of Init; if Init fails before that point, EditCheck stays
        /// false and the panel never sends edits.
        /// </summary>
        bool PreRender = false;
        /// <summary>
        /// Key of the data set being edited. It is passed to every Idea_Edit call and to the domain
        /// selectors, and ToClear sets it back to null.
        /// </summary>
        DBKey TaskKey;
        /// <summary>
        /// Runs New_LIFOTaskTimer_Method for each request queued by ToLoadData.
        /// </summary>
        LIFOTaskTimer LoadTask;

        /// <summary>
        /// IDs sent with every edit; replaced on each load and emptied by ToClear.
        /// </summary>
        List<long> SelectedUuid = new List<long>();
        /// <summary>
        /// Any object instance serves as the monitor here; it keeps a load and a clear run by the
        /// task callback from overlapping.
        /// </summary>
        object LockLoadObject = MyTools.NewGuid();

        /// <summary>
        /// Restarted on every text change and stopped after one tick, so the preview is rebuilt
        /// once per pause in typing rather than once per keystroke.
        /// </summary>
        DispatcherTimer TextPreviewTask;
        
        /// <summary>
        /// A single instance reused for every preview; New_GetPreviewText overwrites its fields
        /// each time.
        /// </summary>
        IdeaPreviewModel TextPreviewModel = new IdeaPreviewModel();

        public IdeaEditHelper(IdeaEdit aControl)
        {
            ideaEdit = aControl;

            // All event wiring happens here, so the helper must be built once per control or each
            // handler would be attached twice.
            Init();
        }

        void Init()
        {
            try
            {
                // The callback receives the LIFOTaskState queued by ToLoadData and performs the
                // actual load or clear.
                LoadTask = new LIFOTaskTimer(New_LIFOTaskTimer_Method);

                #region...
                ideaEdit.MouseLeftButtonDown += Do_IdeaEdit_MouseLeftButtonDown;

                // Each text box is emptied, then gets two handlers: LostFocus commits the value,
                // and KeyDown on Enter moves focus away so that LostFocus runs.
                ideaEdit.TextBox_Title.Text = "";
                ideaEdit.TextBox_Title.LostFocus += Do_TextBox_Title_LostFocus;
                ideaEdit.TextBox_Title.KeyDown += Do_TextBox_Title_KeyDown;

                ideaEdit.TextBox_Desc1.Text = "";
                ideaEdit.TextBox_Desc1.LostFocus += Do_TextBox_Desc1_LostFocus;
                ideaEdit.TextBox_Desc1.KeyDown += Do_TextBox_Desc1_KeyDown;

                ideaEdit.TextBox_Desc2.Text = "";
                ideaEdit.TextBox_Desc2.LostFocus += Do_TextBox_Desc2_LostFocus;
                ideaEdit.TextBox_Desc2.KeyDown += Do_TextBox_Desc2_KeyDown;

                ideaEdit.TextBox_VisitUrl.Text = "";
                ideaEdit.TextBox_VisitUrl.LostFocus += Do_TextBox_VisitUrl_LostFocus;
                ideaEdit.TextBox_VisitUrl.KeyDown += Do_TextBox_VisitUrl_KeyDown;

                ideaEdit.TextBox_MobileVisitUrl.Text = "";
                ideaEdit.TextBox_MobileVisitUrl.LostFocus += Do_TextBox_MobileVisitUrl_LostFocus;
                ideaEdit.TextBox_MobileVisitUrl.KeyDown += Do_TextBox_MobileVisitUrl_KeyDown;

                ideaEdit.TextBox_ShowUrl.Text = "";
                ideaEdit.TextBox_ShowUrl.LostFocus += Do_TextBox_ShowUrl_LostFocus;
                ideaEdit.TextBox_ShowUrl.KeyDown += Do_TextBox_ShowUrl_KeyDown;

                ideaEdit.TextBox_MobileShowUrl.Text = "";
                ideaEdit.TextBox_MobileShowUrl.LostFocus += Do_TextBox_MobileShowUrl_LostFocus;
                ideaEdit.TextBox_MobileShowUrl.KeyDown += Do_TextBox_MobileShowUrl_KeyDown;

                // Items are CommonControlItem objects; Value holds the enum that the selection
                // handlers cast and compare, and Text is shown.
                ideaEdit.ComboBox_Pause.SelectedValuePath = "Value";
                ideaEdit.ComboBox_Pause.DisplayMemberPath = "Text";
                ideaEdit.ComboBox_Pause.ItemsSource = CommonDataSource.PauseSource;
                // No item is preselected, so nothing is sent until a load or the user picks one;
                // the selection handlers ignore a null SelectedItem.
                ideaEdit.ComboBox_Pause.SelectedItem = null;
                ideaEdit.ComboBox_Pause.SelectionChanged += Do_ComboBox_Pause_SelectionChanged;

                ideaEdit.ComboBox_Device.SelectedValuePath = "Value";
                ideaEdit.ComboBox_Device.DisplayMemberPath = "Text";
                ideaEdit.ComboBox_Device.ItemsSource = CommonDataSource.DevicePreferSource;
                ideaEdit.ComboBox_Device.SelectedItem = null;
                ideaEdit.ComboBox_Device.SelectionChanged += Do_ComboBox_Device_SelectionChanged;

                // The selector buttons open a domain picker and the open buttons pass the box's
                // text to ProcessHelper.ProcessExplorer. The PC boxes use PCDomainSelector and the
                // mobile boxes use MobileDomainSelector.
                ideaEdit.Button_VisitUrl_Selector.Click += new RoutedEventHandler(Do_Button_VisitUrl_Selector_Click);
                ideaEdit.Button_ShowUrl_Selector.Click += new RoutedEventHandler(Do_Button_ShowUrl_Selector_Click);
                ideaEdit.Button_VisitUrl_Open.Click += new RoutedEventHandler(Do_Button_VisitUrl_Open_Click);
                ideaEdit.Button_ShowUrl_Open.Click += new RoutedEventHandler(Do_Button_ShowUrl_Open_Click);

                ideaEdit.Button_MobileVisitUrl_Selector.Click += new RoutedEventHandler(Do_Button_MobileVisitUrl_Selector_Click);
                ideaEdit.Button_MobileShowUrl_Selector.Click += new RoutedEventHandler(Do_Button_MobileShowUrl_Selector_Click);
                ideaEdit.Button_MobileVisitUrl_Open.Click += new RoutedEventHandler(Do_Button_MobileVisitUrl_Open_Click);
                ideaEdit.Button_MobileShowUrl_Open.Click += new RoutedEventHandler(Do_Button_MobileShowUrl_Open_Click);

                TextPreviewTask = new DispatcherTimer();
                // The interval is EditorConfig.TextPreviewDelay in milliseconds; for example, a
                // value of 500 shows the preview half a second after the last keystroke.
                TextPreviewTask.Interval = new TimeSpan(0, 0, 0, 0, EditorConfig.TextPreviewDelay);
                TextPreviewTask.Tick += new EventHandler(Do_TextPreview);

                // Only title, both descriptions, visit URL and show URL feed the preview, matching
                // the five fields New_GetPreviewText copies. The mobile URL boxes do not restart
                // it.
                ideaEdit.TextBox_Title.TextChanged += new TextChangedEventHandler(PreviewForText_Changed);
                ideaEdit.TextBox_Desc1.TextChanged += new TextChangedEventHandler(PreviewForText_Changed);
                ideaEdit.TextBox_Desc2.TextChanged += new TextChangedEventHandler(PreviewForText_Changed);
                ideaEdit.TextBox_VisitUrl.TextChanged += new TextChangedEventHandler(PreviewForText_Changed);
                ideaEdit.TextBox_ShowUrl.TextChanged += new TextChangedEventHandler(PreviewForText_Changed);
                // Starts the timer once so the empty panel gets its first preview after the delay.
                ToPreview();

                ideaEdit.Label_Status.Content = "";
                #endregion

                // Set last, so a failure anywhere above leaves editing disabled through EditCheck.
                PreRender = true;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_Button_ShowUrl_Open_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the box text as typed, trimmed but not normalised; any exception is logged
                // and not shown.
                ProcessHelper.ProcessExplorer(ideaEdit.TextBox_ShowUrl.Text.Trim());
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_Button_VisitUrl_Open_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ProcessHelper.ProcessExplorer(ideaEdit.TextBox_VisitUrl.Text.Trim());
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_Button_MobileShowUrl_Open_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ProcessHelper.ProcessExplorer(ideaEdit.TextBox_MobileShowUrl.Text.Trim());
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_Button_MobileVisitUrl_Open_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ProcessHelper.ProcessExplorer(ideaEdit.TextBox_MobileVisitUrl.Text.Trim());
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_Button_ShowUrl_Selector_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens a modal picker scoped to the current TaskKey; the second argument is
                // passed as null.
                var selector = new PCDomainSelector(TaskKey, null);
                selector.ShowDialog();
                if (selector.ReturnResult)
                {
                    string aUrl = selector.ReturnData;
                    // The show URL is stored without a scheme, so the picked value is stripped
                    // before it is displayed.
                    ShowUrlCheck(ref aUrl);
                    ideaEdit.TextBox_ShowUrl.Text = aUrl;

                    // Calls the commit handler directly, because setting Text does not move focus
                    // and would not otherwise send the edit.
                    Do_TextBox_ShowUrl_LostFocus(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_Button_VisitUrl_Selector_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selector = new PCDomainSelector(TaskKey, null);
                selector.ShowDialog();
                if (selector.ReturnResult)
                {
                    string aUrl = selector.ReturnData;
                    HttpCheck(ref aUrl);
                    ideaEdit.TextBox_VisitUrl.Text = aUrl;

                    // Commits at once through the same path the user's LostFocus takes; that path
                    // applies HttpCheck again, which leaves an already prefixed URL unchanged.
                    Do_TextBox_VisitUrl_LostFocus(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_Button_MobileShowUrl_Selector_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selector = new MobileDomainSelector(TaskKey, null);
                selector.ShowDialog();
                if (selector.ReturnResult)
                {
                    string aUrl = selector.ReturnData;
                    // Same flow as the PC show URL, but the picker offers mobile domains and the
                    // result goes to the mobile show URL field.
                    ShowUrlCheck(ref aUrl);
                    ideaEdit.TextBox_MobileShowUrl.Text = aUrl;

                    Do_TextBox_MobileShowUrl_LostFocus(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_Button_MobileVisitUrl_Selector_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selector = new MobileDomainSelector(TaskKey, null);
                selector.ShowDialog();
                if (selector.ReturnResult)
                {
                    string aUrl = selector.ReturnData;
                    // Same flow as the PC visit URL, but the picker offers mobile domains and the
                    // result goes to the mobile visit URL field.
                    HttpCheck(ref aUrl);
                    ideaEdit.TextBox_MobileVisitUrl.Text = aUrl;

                    Do_TextBox_MobileVisitUrl_LostFocus(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_ComboBox_Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Also filters out the SelectionChanged events raised when a load or clear sets
                // SelectedItem, since CanLoad is false or the selection is empty then.
                if (!EditCheck())
                {
                    return;
                }

                if (ideaEdit.ComboBox_Pause.SelectedItem != null)
                {
                    // Value holds an EPause because the list comes from
                    // CommonDataSource.PauseSource.
                    EPause selected = (EPause)(ideaEdit.ComboBox_Pause.SelectedItem as CommonControlItem).Value;
                    if (ideaModel != null)
                    {
                        // Comparing with the loaded idea means that selecting the value already
                        // stored, as New_Show does when it fills the panel, sends no edit.
                        if (ideaModel.Pause != selected)
                        {
                            Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "Pause", selected);
                        }
                    }
                    else
                    {
                        // With several ideas selected there is no stored value to compare, so
                        // every non-null selection is sent to all of SelectedUuid.
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "Pause", selected);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_ComboBox_Device_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                if (ideaEdit.ComboBox_Device.SelectedItem != null)
                {
                    // Value holds an EDevicePreference because the list comes from
                    // CommonDataSource.DevicePreferSource.
                    EDevicePreference selected = (EDevicePreference)(ideaEdit.ComboBox_Device.SelectedItem as CommonControlItem).Value;
                    if (ideaModel != null)
                    {
                        if (ideaModel.Device != selected)
                        {

                            // Sent only when the new preference differs from the single loaded
                            // idea; in batch mode the else branch always sends.
                            Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "Device", selected);
                        }
                    }
                    else
                    {
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "Device", selected);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_ShowUrl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // Reads the live keyboard state instead of e.Key, so the check is true while
                // Return is held when any KeyDown arrives on this box.
                if (Keyboard.IsKeyDown(Key.Return))
                {
                    // Moving focus to a focusable ancestor makes the box lose focus, which runs
                    // its LostFocus handler and commits the text.
                    New_Hide_Focus(ideaEdit.TextBox_ShowUrl);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_ShowUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                string aVisitUrl = ideaEdit.TextBox_ShowUrl.Text.Trim();
                ShowUrlCheck(ref aVisitUrl);

                if (ideaModel != null)
                {
                    if (ideaModel.ShowUrl != aVisitUrl)
                    {
                        // Single idea: sent only when it differs from the loaded model. ideaModel
                        // is not updated here, so the comparison stays against the value shown at
                        // load time.
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "ShowUrl", aVisitUrl);
                    }
                }
                else
                {
                    if (BatchModel.ShowUrl != aVisitUrl)
                    {
                        // Batch: the value is remembered before sending, so a second LostFocus
                        // with the same text is skipped.
                        BatchModel.ShowUrl = aVisitUrl;
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "ShowUrl", aVisitUrl);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_MobileShowUrl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                if (Keyboard.IsKeyDown(Key.Return))
                {
                    // Enter moves focus off the mobile show URL box so that its LostFocus commit
                    // runs.
                    New_Hide_Focus(ideaEdit.TextBox_MobileShowUrl);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_MobileShowUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                string aVisitUrl = ideaEdit.TextBox_MobileShowUrl.Text.Trim();
                ShowUrlCheck(ref aVisitUrl);

                if (ideaModel != null)
                {
                    // Compared with the loaded idea's MobileShowUrl; equal values send nothing.
                    if (ideaModel.MobileShowUrl != aVisitUrl)
                    {
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "MobileShowUrl", aVisitUrl);
                    }
                }
                else
                {
                    // Batch path: BatchModel.MobileShowUrl holds the last value sent to all
                    // selected ideas.
                    if (BatchModel.MobileShowUrl != aVisitUrl)
                    {
                        BatchModel.MobileShowUrl = aVisitUrl;
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "MobileShowUrl", aVisitUrl);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_VisitUrl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                if (Keyboard.IsKeyDown(Key.Return))
                {
                    // Enter moves focus off the visit URL box so that its LostFocus commit runs.
                    New_Hide_Focus(ideaEdit.TextBox_VisitUrl);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_VisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                string aVisitUrl = ideaEdit.TextBox_VisitUrl.Text.Trim();
                HttpCheck(ref aVisitUrl);
                // The prefixed value is written back to the box, so the user sees exactly what is
                // compared and sent.
                ideaEdit.TextBox_VisitUrl.Text = aVisitUrl;

                if (ideaModel != null)
                {
                    if (ideaModel.VisitUrl != aVisitUrl)
                    {
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "VisitUrl", aVisitUrl);
                    }
                }
                else
                {
                    // Batch path: compared with and then stored in BatchModel.VisitUrl before the
                    // value goes to all selected ideas.
                    if (BatchModel.VisitUrl != aVisitUrl)
                    {
                        BatchModel.VisitUrl = aVisitUrl;
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "VisitUrl", aVisitUrl);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_MobileVisitUrl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                if (Keyboard.IsKeyDown(Key.Return))
                {
                    // Enter moves focus off the mobile visit URL box so that its LostFocus commit
                    // runs.
                    New_Hide_Focus(ideaEdit.TextBox_MobileVisitUrl);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_MobileVisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                string aVisitUrl = ideaEdit.TextBox_MobileVisitUrl.Text.Trim();
                HttpCheck(ref aVisitUrl);
                // Written back so that the box shows the prefixed value that is about to be
                // compared and sent.
                ideaEdit.TextBox_MobileVisitUrl.Text = aVisitUrl;

                if (ideaModel != null)
                {
                    if (ideaModel.MobileVisitUrl != aVisitUrl)
                    {
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "MobileVisitUrl", aVisitUrl);
                    }
                }
                else
                {
                    // Batch path: BatchModel.MobileVisitUrl remembers the last value sent to the
                    // selection.
                    if (BatchModel.MobileVisitUrl != aVisitUrl)
                    {
                        BatchModel.MobileVisitUrl = aVisitUrl;
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "MobileVisitUrl", aVisitUrl);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_Desc1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                if (Keyboard.IsKeyDown(Key.Return))
                {
                    // Enter moves focus off the first description box so that its LostFocus commit
                    // runs.
                    New_Hide_Focus(ideaEdit.TextBox_Desc1);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_Desc1_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // Description text is only trimmed, not otherwise changed, before it is compared
                // and sent.
                string txt = ideaEdit.TextBox_Desc1.Text.Trim();
                if (ideaModel != null)
                {
                    if (ideaModel.Desc1 != txt)
                    {
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "Desc1", txt);
                    }
                }
                else
                {
                    // Batch path: an unchanged value after trimming, such as an added trailing
                    // space, sends nothing.
                    if (BatchModel.Desc1 != txt)
                    {
                        BatchModel.Desc1 = txt;
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "Desc1", txt);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        void Do_TextBox_Desc2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                if (Keyboard.IsKeyDown(Key.Return))
                {
                    // Enter moves focus off the second description box so that its LostFocus
                    // commit runs.
                    New_Hide_Focus(ideaEdit.TextBox_Desc2);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_Desc2_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // Trimmed only; compared with Desc2 of the loaded idea or of BatchModel.
                string txt = ideaEdit.TextBox_Desc2.Text.Trim();
                if (ideaModel != null)
                {
                    if (ideaModel.Desc2 != txt)
                    {
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "Desc2", txt);
                    }
                }
                else
                {
                    if (BatchModel.Desc2 != txt)
                    {
                        BatchModel.Desc2 = txt;
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "Desc2", txt);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_Title_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                if (Keyboard.IsKeyDown(Key.Return))
                {
                    // Enter moves focus off the title box so that its LostFocus commit runs.
                    New_Hide_Focus(ideaEdit.TextBox_Title);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_TextBox_Title_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // Trimmed only; trimming happens before the comparison, so an edit that adds only
                // surrounding spaces is not sent.
                string txt = ideaEdit.TextBox_Title.Text.Trim();
                if (ideaModel != null)
                {
                    if (ideaModel.Title != txt)
                    {
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "Title", txt);
                    }
                }
                else
                {
                    if (BatchModel.Title != txt)
                    {
                        BatchModel.Title = txt;
                        Command.EditCommand.Idea_Edit(TaskKey, SelectedUuid, "Title", txt);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void Do_IdeaEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Clicking the panel background takes focus from whichever box has it, committing
                // its value the same way Enter does.
                New_Hide_Focus(ideaEdit);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        public void ToLoadData(DBKey aKey)
        {
            try
            {
                // Edits are blocked from here until New_Load finishes, so events raised while the
                // panel is refilled are not sent against the new key.
                CanLoad = false;

                // Stored at once rather than in the callback, so the selector dialogs and later
                // edits use the newest key.
                TaskKey = aKey;
                if (aKey == null)
                {
                    // A null key queues a state with no parameters, which the callback treats as a
                    // request to clear and disable the panel.
                    var task = new LIFOTaskState((object[])null);
                    LoadTask.AddTask(task);
                }
                else
                {
                    // The key travels in the state as the first element of an object array and is
                    // read back the same way in the callback.
                    var task = new LIFOTaskState(new object[] { TaskKey });
                    LoadTask.AddTask(task);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void New_LIFOTaskTimer_Method(LIFOTaskState state)
        {
            try
            {
                if (state != null && state.TaskParam != null)
                {
                    // The cancel flag is checked before and after unpacking the key, so a request
                    // cancelled in the meantime does not load.
                    if (state.TaskCancel) return;
                    DBKey aKey = ((state.TaskParam as object[])[0] as DBKey);
                    if (state.TaskCancel) return;
                    lock (LockLoadObject)
                    {
                        // Loading runs under the lock so it cannot interleave with another load or
                        // with the clear below.
                        New_Load(aKey);
                    }
                }
                else
                {
                    if (state.TaskCancel) return;
                    lock (LockLoadObject)
                    {
                        // Reached for the null-parameter state from ToLoadData: resets the
                        // selection and key, empties the controls and disables the panel.
                        ToClear();
                        EnableControl(false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void New_Load(DBKey aKey)
        {
            try
            {
                // A fresh list is made on each load; if GetSelectedUuid is unset, the empty list
                // leads to the clear branch.
                SelectedUuid = new List<long>();
                if (GetSelectedUuid != null)
                {
                    SelectedUuid = GetSelectedUuid();
                }

                if (SelectedUuid == null || SelectedUuid.Count == 0)
                {
                    // Nothing selected: clears every field and disables the panel, and CanLoad
                    // stays false.
                    ToClear();
                    EnableControl(false);
                }
                else if (SelectedUuid.Count > 1)
                {
                    EnableControl(true);
                    // Summaries are built from the count and three IDs, so re-loading the same
                    // multi-selection keeps BatchModel and the controls as they are.
                    string tmp = New_GetMultiSelectedIDs(SelectedUuid);
                    if (tmp != MultiIDs)
                    {
                        MultiIDs = tmp;
                        // A new empty batch model means every field's first committed value counts
                        // as a change for the new selection.
                        BatchModel = new MIdea();

                        // Blanks the boxes and shows the multi-selection status text instead of a
                        // status.
                        SetControlMulti();
                    }

                    // Errors are per idea, so the error list is emptied for a multi-selection.
                    ToShowError(null);

                    // A null ideaModel sends every edit handler down its batch path.
                    ideaModel = null;
                    CanLoad = true;
                }
                else if (SelectedUuid.Count == 1)
                {
                    EnableControl(true);
                    // Looks up the one selected idea by index in the data set of aKey; a result
                    // that is not an MIdea leaves ideaModel null.
                    ideaModel = BLL.EditorDB.BIdea.GetByIndex(aKey, SelectedUuid[0]) as MIdea;
                    if (ideaModel != null)
                    {
                        ToShowError(ideaModel);
                        New_Show(ideaModel);
                    }

                    // Forgetting the summary ensures that the next multi-selection, even one equal
                    // to an earlier one, gets a fresh BatchModel.
                    MultiIDs = "";
                    BatchModel = null;
                    CanLoad = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Builds a short text of the form "N items selected, IDs ..." that identifies a selection
        /// by its count and up to three IDs.
        /// </summary>
        string New_GetMultiSelectedIDs(List<long> aSelectedUuid)
        {
            string selectedIDs = "";
            try
            {
                var count = aSelectedUuid.Count;
                switch (count)
                {
                    case 1: selectedIDs = "共选中" + count + "项," + "其ID为" + aSelectedUuid[0]; break;
                    case 2: selectedIDs = "共选中" + count + "项," + "其ID为" + aSelectedUuid[0] + " 和 " + aSelectedUuid[1]; break;
                    default:
                        // For five IDs [11,12,13,14,15], middle is 5/2 = 2, so the text lists 11,
                        // 13 and then "..." followed by 15.
                        int middle = count / 2;
                        selectedIDs = "共选中" + count + "项," + "其ID为" + aSelectedUuid[0] + "," + aSelectedUuid[middle] + "..." + aSelectedUuid[count - 1]; break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            // Returns an empty string if formatting fails, so a failure compares as a new
            // selection against any non-empty MultiIDs.
            return selectedIDs;
        }

        void Do_TextPreview(object sender, EventArgs e)
        {
            try
            {
                // A preview is drawn only for a single selection; for none or several,
                // PreviewHelper receives null for the preview block.
                if (SelectedUuid.Count == 1)
                {
                    New_GetPreviewText(TextPreviewModel);
                    // The preview is built from the boxes' current, untrimmed text, not from the
                    // stored model, so unsaved typing shows too.
                    PreviewHelper.PreviewIdea(TextPreviewModel, ideaEdit.TextBlock_Preview);
                }
                else
                {
                    PreviewHelper.PreviewIdea(null, ideaEdit.TextBlock_Preview);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            finally
            {
                // Stopping in finally makes the timer fire once per restart, even when building
                // the preview throws.
                TextPreviewTask.Stop();
            }
        }

        internal void New_GetPreviewText(IdeaPreviewModel aModel)
        {
            try
            {
                // Copies the raw text of five boxes into the reused model; the mobile URLs are not
                // part of the preview.
                aModel.Title = ideaEdit.TextBox_Title.Text;
                aModel.Desc1 = ideaEdit.TextBox_Desc1.Text;
                aModel.Desc2 = ideaEdit.TextBox_Desc2.Text;
                aModel.VisitUrl = ideaEdit.TextBox_VisitUrl.Text;
                aModel.ShowUrl = ideaEdit.TextBox_ShowUrl.Text;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void PreviewForText_Changed(object sender, TextChangedEventArgs e)
        {
            try
            {
                ToPreview();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void ToPreview()
        {
            try
            {
                // Stopping before starting restarts the interval, so rapid changes keep pushing
                // the tick back until typing pauses.
                if (TextPreviewTask.IsEnabled)
                {
                    TextPreviewTask.Stop();
                }
                TextPreviewTask.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        public void HttpCheck(ref string aUrl)
        {
            try
            {
                if (!string.IsNullOrEmpty(aUrl))
                {
                    if (!aUrl.StartsWith("http://") && !aUrl.StartsWith("https://"))
                    {
                        aUrl = "http://" + aUrl;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        public void ShowUrlCheck(ref string aUrl)
        {
            try
            {
                if (!string.IsNullOrEmpty(aUrl))
                {
                    if (aUrl.StartsWith("https://"))
                    {
                        aUrl = aUrl.Remove(0, 8);
                    }
                    if (aUrl.StartsWith("http://"))
                    {
                        aUrl = aUrl.Remove(0, 7);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Every edit handler and Enter handler checks this first; all five conditions must hold,
        /// so edits are ignored before Init completes, during a load, after a clear and with an
        /// empty selection.
        /// </summary>
        public bool EditCheck()
        {
            try
            {
                if (CanLoad && PreRender && SelectedUuid != null && SelectedUuid.Count > 0 && TaskKey != null)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Resets state and controls directly. It clears the SelectedUuid list in place, so the
        /// list last returned by GetSelectedUuid is emptied.
        /// </summary>
        public void ToClear()
        {
            // A null key makes EditCheck fail, so control events raised by the clearing below send
            // no edits.
            TaskKey = null;
            SelectedUuid.Clear();

            ideaModel = null;
            MultiIDs = "";
            BatchModel = null;

            ToShowError(null);
            // Runs after the fields above are reset, so the SelectionChanged events caused by
            // nulling the combo boxes are ignored.
            ClearControlData();
        }

        public void EnableControl(bool value)
        {
            try
            {
                // Routes the change to the control through InvokeHelper.Invoke at Normal priority,
                // since it is called from the load task callback.
                InvokeHelper.Invoke(ideaEdit, () => { ideaEdit.IsEnabled = value; }, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        void ToShowError(MIdea aModel)
        {
            try
            {
                // A null model stands for no errors: the error list is replaced with an empty one.
                if (aModel == null)
                {
                    InvokeHelper.Invoke(ideaEdit, () =>
                    {
                        ideaEdit.Record_Error.ErrorSource = new List<string>();
                    }, DispatcherPriority.Normal);
                    return;
                }

                List<string> errors = new List<string>();

                // Status codes other than zero are looked up in ErrorManager, and only the message
                // text is kept.
                if (aModel.ConflictsStatus != 0)
                {
                    errors.Add(ErrorManager.GetValidationResult(aModel.ConflictsStatus).Message);
                }
                if (aModel.RepeatStatus != 0)
                {
                    errors.Add(ErrorManager.GetValidationResult(aModel.RepeatStatus).Message);
                }

                // LocalStatus is JSON for a list of LocalStatusModel; each entry's ErrorCode adds
                // one message after the conflict and repeat messages, in list order.
                var LocalStatus = JsonHelper.Deserialize<List<LocalStatusModel>>(aModel.LocalStatus);
                if (LocalStatus != null && LocalStatus.Count > 0)
                {
                    foreach (var status in LocalStatus)
                    {
                        errors.Add(ErrorManager.GetValidationResult(status.ErrorCode).Message);
                    }
                }

                InvokeHelper.Invoke(ideaEdit, () =>
                {
                    // A new list is assigned each time instead of editing the old one in place.
                    ideaEdit.Record_Error.ErrorSource = errors;
                }, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        public void ClearControlData()
        {
            try
            {
                // Empties all seven boxes and the status label and unselects both combo boxes; the
                // text changes also restart the preview timer.
                InvokeHelper.Invoke(ideaEdit, () =>
                    {
                        ideaEdit.TextBox_Title.Text = "";
                        ideaEdit.TextBox_Desc1.Text = "";
                        ideaEdit.TextBox_Desc2.Text = "";
                        ideaEdit.TextBox_VisitUrl.Text = "";
                        ideaEdit.TextBox_ShowUrl.Text = "";
                        ideaEdit.TextBox_MobileVisitUrl.Text = "";
                        ideaEdit.TextBox_MobileShowUrl.Text = "";
                        ideaEdit.Label_Status.Content = "";

                        ideaEdit.ComboBox_Pause.SelectedItem = null;
                        ideaEdit.ComboBox_Device.SelectedItem = null;
                    }, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Same clearing as ClearControlData, except the status label reads "(status not shown for
        /// multiple selection)".
        /// </summary>
        public void SetControlMulti()
        {
            try
            {
                InvokeHelper.Invoke(ideaEdit, () =>
                {
                    ideaEdit.TextBox_Title.Text = "";
                    ideaEdit.TextBox_Desc1.Text = "";
                    ideaEdit.TextBox_Desc2.Text = "";
                    ideaEdit.TextBox_VisitUrl.Text = "";
                    ideaEdit.TextBox_ShowUrl.Text = "";
                    ideaEdit.TextBox_MobileVisitUrl.Text = "";
                    ideaEdit.TextBox_MobileShowUrl.Text = "";
                    ideaEdit.Label_Status.Content = "(多选不显示状态)";

                    ideaEdit.ComboBox_Pause.SelectedItem = null;
                    ideaEdit.ComboBox_Device.SelectedItem = null;
                }, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Fills the panel from one loaded idea on the control's dispatcher; the status label shows
        /// the text from model.OnlineStatus.GetAttachBinderData().
        /// </summary>
        void New_Show(MIdea model)
        {
            try
            {
                InvokeHelper.Invoke(ideaEdit, () =>
                {
                    ideaEdit.TextBox_Title.Text = model.Title;
                    ideaEdit.TextBox_Desc1.Text = model.Desc1;
                    ideaEdit.TextBox_Desc2.Text = model.Desc2;
                    ideaEdit.TextBox_VisitUrl.Text = model.VisitUrl;
                    ideaEdit.TextBox_ShowUrl.Text = model.ShowUrl;
                    ideaEdit.TextBox_MobileVisitUrl.Text = model.MobileVisitUrl;
                    ideaEdit.TextBox_MobileShowUrl.Text = model.MobileShowUrl;
                    ideaEdit.Label_Status.Content = model.OnlineStatus.GetAttachBinderData();

                    // The combo box is selected by matching each item's enum Value to the model;
                    // with no match the previous SelectedItem stays.
                    foreach (CommonControlItem item in ideaEdit.ComboBox_Pause.ItemsSource)
                    {
                        if ((EPause)item.Value == model.Pause)
                        {
                            ideaEdit.ComboBox_Pause.SelectedItem = item;
                            break;
                        }
                    }

                    // Items are compared with the model's Device preference, and a matching item
                    // becomes the selected item.
                    foreach (CommonControlItem item in ideaEdit.ComboBox_Device.ItemsSource)
                    {
                        if ((EDevicePreference)item.Value == model.Device)
                        {
                            ideaEdit.ComboBox_Device.SelectedItem = item;
                        }
                    }
                }, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Moves logical focus from element to its nearest focusable ancestor, which raises
        /// LostFocus on a text box that had focus.
        /// </summary>
        void New_Hide_Focus(FrameworkElement element)
        {
            if (ideaEdit != null)
            {
                InvokeHelper.Invoke(ideaEdit, () =>
                {
                    //从当前元素的父元素开始去寻找一个设置了Focasable为ture的父元素，然后让这个父元素来获得焦点
                    FrameworkElement fe = (FrameworkElement)element.Parent;
                    // The walk starts at the parent, so element itself is never chosen; if no
                    // ancestor is focusable, fe ends as null.
                    while (fe != null && fe != null && (((IInputElement)fe).Focusable == false))
                    {
                        fe = (FrameworkElement)fe.Parent;
                    }
                    // Sets fe, which may be null, as the focused element of element's focus scope.
                    System.Windows.Input.FocusManager.SetFocusedElement(System.Windows.Input.FocusManager.GetFocusScope(element), fe);
                }, DispatcherPriority.Normal);
            }
        }
    }
}
