using System.ComponentModel;
using System.Windows.Forms;

namespace ImpulseVision
{
    /// <summary>
    /// Derives from no base class, so it cannot be placed on a form.
    /// </summary>
    class MyFormStyle
    {
        private IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
