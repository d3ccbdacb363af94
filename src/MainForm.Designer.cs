using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ETDSimpleUI.Component.FunctionBlock.Item;
using ETDSimpleUI.Library;

namespace ETDSimpleUI
{
    public class MainForm : Form, IFunctionItemEvent
    {
        public static bool isBlockClickOnce;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFunction = new System.Windows.Forms.FlowLayoutPanel();
            this.functionItem_Scroll_1F = new ETDSimpleUI.Component.FunctionBlock.Item.FunctionItem_Scroll_Ncombo();
            this.functionItem_Scroll_2F = new ETDSimpleUI.Component.FunctionBlock.Item.FunctionItem_Scroll_Ncombo();
            this.panelFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFunction
            // 
            this.panelFunction.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelFunction.Location = new System.Drawing.Point(10, 40);
            this.panelFunction.Name = "panelFunction";
            this.panelFunction.Size = new System.Drawing.Size(340, 80);
            // 
            // functionItem_Scroll_1F
            // 
            this.functionItem_Scroll_1F.Name = "functionItem_Scroll_1F";
            this.functionItem_Scroll_1F.ObjectDescription = "One-finger scroll";
            // 
            // functionItem_Scroll_2F
            // 
            this.functionItem_Scroll_2F.Name = "functionItem_Scroll_2F";
            this.functionItem_Scroll_2F.ObjectDescription = "Two-finger scroll";
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.panelFunction);
            this.Location = new System.Drawing.Point(100, 100);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ETDSimpleUI";
            this.panelFunction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel panelFunction;
        private FunctionItem_Scroll_Ncombo functionItem_Scroll_1F;
        private FunctionItem_Scroll_Ncombo functionItem_Scroll_2F;

        public MainForm()
        {
            InitializeComponent();
            ElanRegistry.RegUserSetting = new ElanRegistry.UserSetting();
            if (!ElanRegistry.WIN8Version)
            {
                this.panelFunction.Controls.Add(this.functionItem_Scroll_1F);
                this.functionItem_Scroll_1F.uiEvent = this;
                this.functionItem_Scroll_1F.InitComboBox();
            }
            this.panelFunction.Controls.Add(this.functionItem_Scroll_2F);
            this.functionItem_Scroll_2F.uiEvent = this;
            this.functionItem_Scroll_2F.InitComboBox();
        }

        public bool isMainFormActive
        {
            get { return Form.ActiveForm == this; }
        }

        /// <summary>
        /// Keeps the mode chosen in a scroll item as that item's Scroll_ComboSelect.
        /// </summary>
        public void OnFunctionItemEvent(string name, string description, uint mode)
        {
            ElanRegistry.FingerSetting setting = name == "functionItem_Scroll_1F" ? ElanRegistry.RegUserSetting.OneFinger : ElanRegistry.RegUserSetting.TwoFinger;
            setting.Scroll_ComboSelect = (int)mode;
            ElanRegistry.SaveDataToRegistry_HCU(new string[] { setting.RegName }, new object[] { setting.Scroll_ComboSelect }, 1);
        }
    }
}
