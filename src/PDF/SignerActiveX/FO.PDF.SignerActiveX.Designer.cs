namespace FO.PDF.SignerActiveX
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class ClassMain
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public ClassMain()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ClassMain
            // 
            this.Name = "ClassMain";
            this.Size = new System.Drawing.Size(414, 65);
            this.ResumeLayout(false);
        }

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
