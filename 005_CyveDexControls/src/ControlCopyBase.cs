/*
 * Base for adding control copies to a panel; the default AddCopies adds nothing.
 */
using System.Windows.Forms;

namespace CyveDex.Controls
{
    public class ControlCopyBase
    {
        public virtual void AddCopies(PanelBase Panel) { }

        protected void SetUniqueName(Control Ctrl, PanelBase Panel)
        {
            // The panel derives the replacement name from the control's current name.
            Ctrl.Name = Panel.GetUniqueName(Ctrl.Name);
        }
    }
}
