using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ETDSimpleUI.Component.FunctionBlock.Item.ListPanel
{
    public class PopupWindow_Scroll : Form
    {
        public MainForm formMain;
        public string ReturnText;
        public uint CurrentIndex;
        private Button[] btnMode;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PopupWindow_Scroll
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PopupWindow_Scroll";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        public PopupWindow_Scroll()
            : this(new string[] { "Auto", "Inertia", "Linear" })
        {
        }

        /// <summary>
        /// One row for each mode; a row's index is its place in the list, from 1.
        /// </summary>
        protected PopupWindow_Scroll(string[] modeNames)
        {
            InitializeComponent();
            btnMode = new Button[modeNames.Length];
            for (int i = 0; i < btnMode.Length; i++)
            {
                btnMode[i] = new Button();
                btnMode[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnMode[i].Location = new System.Drawing.Point(0, 24 * i);
                btnMode[i].Name = "btnMode_" + (i + 1);
                btnMode[i].Size = new System.Drawing.Size(150, 24);
                btnMode[i].Text = modeNames[i];
                btnMode[i].Click += new System.EventHandler(this.btnMode_Click);
                this.Controls.Add(btnMode[i]);
            }
            this.ClientSize = new System.Drawing.Size(150, 24 * btnMode.Length);
        }

        public void InitUi(uint mode)
        {
            SelectRow(mode);
        }

        private void SelectRow(uint index)
        {
            CurrentIndex = index;
            ReturnText = btnMode[index - 1].Text;
            foreach (Button row in btnMode)
                row.BackColor = row == btnMode[index - 1] ? SystemColors.Highlight : SystemColors.Window;
        }

        private void btnMode_Click(object sender, EventArgs e)
        {
            SelectRow((uint)(Array.IndexOf(btnMode, sender) + 1));
            this.Close();
        }
    }
}
