using System.ComponentModel;
using System.Windows.Forms;

namespace ImpulseVision
{
    /// <summary>
    /// Derives from no base class, so it is neither a control nor a component.
    /// </summary>
    class RPanelComponent
    {
        private IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
