/*
 * WPF user control code-behind; its visual content is defined in XAML.
 */
namespace Editor.Application.Operate.EditPanel
{
    using System.Windows.Controls;

    public partial class PlanEdit : UserControl
    {
        public PlanEdit()
        {
            // Without this call, the control's XAML content is never built.
            this.InitializeComponent();
        }
    }
}
