/*
 * Builds a 402 × 330 tab page titled "demo" that holds a single empty user control.
 */
using System.Windows.Forms;

namespace CPMUtility
{
    class Not_support : TabPage
    {
        private UserControl P1;

        CPMUtility MForm;

        public Not_support(CPMUtility main_form)    //构造函数
        {
            this.MForm = main_form;
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended while the control is added, then resumed and performed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.P1 = new UserControl();

            this.ClientSize = new System.Drawing.Size(402, 330);

            this.Controls.Add(P1);
            Name = "Not_support";
            Text = "demo";

            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
