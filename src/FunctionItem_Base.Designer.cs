using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ETDSimpleUI.Component.FunctionBlock.Item
{
    public interface IFunctionItemEvent
    {
        void OnFunctionItemEvent(string name, string description, uint mode);
    }

    public class FunctionItem_Base : UserControl
    {
        public uint mode;
        public IFunctionItemEvent uiEvent;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picCheckBox = new System.Windows.Forms.PictureBox();
            this.lblCheckBox = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckBox)).BeginInit();
            this.SuspendLayout();
            // 
            // picCheckBox
            // 
            this.picCheckBox.BackColor = System.Drawing.Color.White;
            this.picCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picCheckBox.Location = new System.Drawing.Point(5, 5);
            this.picCheckBox.Name = "picCheckBox";
            this.picCheckBox.Size = new System.Drawing.Size(20, 20);
            this.picCheckBox.MouseEnter += new System.EventHandler(this.picCheckBox_MouseEnter);
            this.picCheckBox.MouseLeave += new System.EventHandler(this.picCheckBox_MouseLeave);
            // 
            // lblCheckBox
            // 
            this.lblCheckBox.Location = new System.Drawing.Point(30, 5);
            this.lblCheckBox.Name = "lblCheckBox";
            this.lblCheckBox.Size = new System.Drawing.Size(140, 20);
            // 
            // FunctionItem_Base
            // 
            this.Controls.Add(this.picCheckBox);
            this.Controls.Add(this.lblCheckBox);
            this.Name = "FunctionItem_Base";
            this.Size = new System.Drawing.Size(330, 30);
            ((System.ComponentModel.ISupportInitialize)(this.picCheckBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.PictureBox picCheckBox;
        protected System.Windows.Forms.Label lblCheckBox;

        public FunctionItem_Base()
        {
            InitializeComponent();
        }

        public string ObjectDescription
        {
            get { return lblCheckBox.Text; }
            set { lblCheckBox.Text = value; }
        }

        protected void picCheckBox_MouseEnter(object sender, EventArgs e)
        {
            this.picCheckBox.BackColor = System.Drawing.Color.LightSkyBlue;
        }

        protected void picCheckBox_MouseLeave(object sender, EventArgs e)
        {
            this.picCheckBox.BackColor = System.Drawing.Color.White;
        }
    }
}
