using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindowsHook;
using ETDSimpleUI.Component.FunctionBlock.Item.ListPanel;
using ETDSimpleUI.Library;
using System.Globalization;

namespace ETDSimpleUI.Component.FunctionBlock.Item
{
    public class FunctionItem_Scroll_Ncombo : FunctionItem_ComboBox_NCombo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PopupWindow_Scroll PopupMenu;
        private PopupWindow_Scroll_WIN8 PopupMenuWIN8;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionItem_Scroll_Ncombo));
            ((System.ComponentModel.ISupportInitialize)(this.picCheckBox)).BeginInit();
            this.SuspendLayout();
            // 
            // comb_base_label
            // 
            resources.ApplyResources(this.comb_base_nocomb_label, "comb_base_label");
            this.comb_base_nocomb_label.Click += new System.EventHandler(this.btnComboBox_Click);
            // 
            // picCheckBox
            // 
            resources.ApplyResources(this.picCheckBox, "picCheckBox");
            // 
            // lblCheckBox
            // 
            resources.ApplyResources(this.lblCheckBox, "lblCheckBox");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            // 
            // FunctionItem_Scroll
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "FunctionItem_Scroll";
            ((System.ComponentModel.ISupportInitialize)(this.picCheckBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        void btnComboBox_Click(object sender, EventArgs e)
        {
            MouseHook.GlobalMouseDown += new EventHandler<MouseHook.MouseEventArgs>(MouseHook_GlobalMouseDown);
            MouseHook.Enabled = true;
            Label currentLabel = (Label)sender;
            Point AbsoluteLocation = currentLabel.PointToScreen(currentLabel.Location);
            MainForm p;
            if (ElanRegistry.WIN8Version)
            {
                PopupMenuWIN8 = new PopupWindow_Scroll_WIN8();
                PopupMenuWIN8.InitUi(mode);
                           

                PopupMenuWIN8.Location = new Point(AbsoluteLocation.X - currentLabel.Size.Width + AdjustLocation.X, AbsoluteLocation.Y - currentLabel.Size.Height + AdjustLocation.Y);
                PopupMenuWIN8.StartPosition = FormStartPosition.Manual;
                p = (MainForm)this.Parent.Parent;
                PopupMenuWIN8.formMain = p;
                PopupMenuWIN8.Invalidate();
                PopupMenuWIN8.ShowDialog(p);
                currentLabel.Text = PopupMenuWIN8.ReturnText;

                if (FunctionItem_ComboBox_NCombo.langui_current == "Arabic (Saudi Arabia)" || FunctionItem_ComboBox_NCombo.langui_current == "Hebrew (Israel)")
                    currentLabel.Image = Properties.Resources.dropdown_N_RtoL;
                else
                    currentLabel.Image = Properties.Resources.dropdown_N;
                GC.Collect();
                uint modeOldValue = this.mode;
                this.mode = PopupMenuWIN8.GetRegValue(PopupMenuWIN8.CurrentIndex);
                if (modeOldValue != this.mode)
                     this.uiEvent.OnFunctionItemEvent(this.Name, this.ObjectDescription, this.mode);
                ElanRegistry.Scroll_2F_Mode = PopupMenuWIN8.CurrentIndex;
                switch (PopupMenuWIN8.CurrentIndex)
                {
                    case 1://Auto
                        ElanRegistry.SaveDataToRegistry_HCU(new string[] { "SC_InertialScroll_Enable" }, new object[] { 0 }, 1);
                        break;
                    case 2://Inertia
                        ElanRegistry.SaveDataToRegistry_HCU(new string[] { "SC_InertialScroll_Enable" }, new object[] { 1 }, 1);
                        break;
                    default:
                        break;
                }

            }
            else
            {
                PopupMenu = new PopupWindow_Scroll();
                if (this.Name == "functionItem_Scroll_1F")
                    this.mode = Convert.ToUInt32(ElanRegistry.RegUserSetting.OneFinger.Scroll_ComboSelect);
                else
                    this.mode = Convert.ToUInt32(ElanRegistry.RegUserSetting.TwoFinger.Scroll_ComboSelect);
               

                PopupMenu.InitUi(this.mode);

                PopupMenu.Location = new Point(AbsoluteLocation.X - currentLabel.Size.Width + AdjustLocation.X, AbsoluteLocation.Y - currentLabel.Size.Height - 10 + AdjustLocation.Y);
                PopupMenu.StartPosition = FormStartPosition.Manual;
                p = (MainForm)this.Parent.Parent;
                PopupMenu.formMain = p;
                PopupMenu.Invalidate();
                this.Invalidate();
                PopupMenu.ShowDialog(p);
                currentLabel.Text = PopupMenu.ReturnText;

                if (FunctionItem_ComboBox_NCombo.langui_current == "Arabic (Saudi Arabia)" || FunctionItem_ComboBox_NCombo.langui_current == "Hebrew (Israel)")
                    currentLabel.Image = Properties.Resources.dropdown_N_RtoL;
                else
                    currentLabel.Image = Properties.Resources.dropdown_N;
                GC.Collect();
                uint modeOldValue = this.mode;
                this.mode = PopupMenu.CurrentIndex;
                if (modeOldValue != this.mode)
                    this.uiEvent.OnFunctionItemEvent(this.Name, this.ObjectDescription, this.mode);
                if (this.Name == "functionItem_Scroll_1F")
                    ElanRegistry.Scroll_1F_Mode = PopupMenu.CurrentIndex;
                else
                    ElanRegistry.Scroll_2F_Mode = PopupMenu.CurrentIndex;
                switch (PopupMenu.CurrentIndex)
                {
                    case 1://Auto
                        if (this.Name == "functionItem_Scroll_1F")
                            ElanRegistry.SaveDataToRegistry_HCU(new string[] {"EGS_AutoScroll_Enable","EGS_InertialScroll_Enable" }, new object[] { 0,0 },2);
                            else
                            ElanRegistry.SaveDataToRegistry_HCU(new string[] { "SC_AutoScroll_Enable","SC_InertialScroll_Enable" }, new object[] { 0, 0 }, 2);
                        break;
                    case 2://Inertia
                        if (this.Name == "functionItem_Scroll_1F")
                            ElanRegistry.SaveDataToRegistry_HCU(new string[] { "EGS_AutoScroll_Enable", "EGS_InertialScroll_Enable" }, new object[] { 1, 0 }, 2);
                        else
                            ElanRegistry.SaveDataToRegistry_HCU(new string[] { "SC_AutoScroll_Enable", "SC_InertialScroll_Enable" }, new object[] { 1, 0 }, 2);
                        break;
                    case 3://Linear
                        if (this.Name == "functionItem_Scroll_1F")
                            ElanRegistry.SaveDataToRegistry_HCU(new string[] { "EGS_AutoScroll_Enable", "EGS_InertialScroll_Enable" }, new object[] { 0, 1 }, 2);
                        else
                            ElanRegistry.SaveDataToRegistry_HCU(new string[] { "SC_AutoScroll_Enable", "SC_InertialScroll_Enable" }, new object[] { 0, 1 }, 2);
                        break;
                }
            
            }
            MouseHook.Enabled = false;
            MouseHook.GlobalMouseDown -= new EventHandler<MouseHook.MouseEventArgs>(MouseHook_GlobalMouseDown);
           
        }
        private void MouseHook_GlobalMouseDown(object sender, MouseHook.MouseEventArgs e)
        {
            MainForm p = (MainForm)this.Parent.Parent;
            if (e.X >= p.Location.X)
                {
                    if (e.X <= p.Location.X + p.Width)
                    {
                        if (e.Y >= p.Location.Y)
                        {
                            if (e.Y <= p.Location.Y + p.Height)
                            {
                                MainForm.isBlockClickOnce = true;
                                if (ElanRegistry.WIN8Version)
                                {
                                    if (!(e.X >= PopupMenuWIN8.Location.X && e.Y >= PopupMenuWIN8.Location.Y && e.X <= PopupMenuWIN8.Location.X + PopupMenuWIN8.Width && e.Y <= PopupMenuWIN8.Location.Y + PopupMenuWIN8.Height))
                                        PopupMenuWIN8.Close();
                                }
                                else
                                {
                                    if (!(e.X >= PopupMenu.Location.X && e.Y >= PopupMenu.Location.Y && e.X <= PopupMenu.Location.X + PopupMenu.Width && e.Y <= PopupMenu.Location.Y + PopupMenu.Height))
                                        PopupMenu.Close();
                                }
                                MouseHook.Enabled = false;
                                MouseHook.GlobalMouseDown -= new EventHandler<MouseHook.MouseEventArgs>(MouseHook_GlobalMouseDown);
                            }
                        }
                    }
                }
        }
        private Point AdjustLocation = new Point();
        public FunctionItem_Scroll_Ncombo()
        {
            langui_current = CultureInfo.CurrentUICulture.EnglishName;
            if (langui_current == "Arabic (Saudi Arabia)" || langui_current == "Hebrew (Israel)")
                this.comb_base_nocomb_label.Image = Properties.Resources.dropdown_N_RtoL;
            else
                this.comb_base_nocomb_label.Image = Properties.Resources.dropdown_N;
            GC.Collect();
            InitializeComponent();
            lblCheckBox.Font = new System.Drawing.Font(lblCheckBox.Font.FontFamily, lblCheckBox.Font.Size * ElanRegistry.DPIOffset, lblCheckBox.Font.Style);

            comb_base_nocomb_label.Font = new System.Drawing.Font(comb_base_nocomb_label.Font.FontFamily, comb_base_nocomb_label.Font.Size * ElanRegistry.DPIOffset, comb_base_nocomb_label.Font.Style);

        }
        public void InitComboBox()
        {
            String langui = CultureInfo.CurrentUICulture.EnglishName;

            if (ElanRegistry.WIN8Version)
            {
                this.PopupMenuWIN8 = new PopupWindow_Scroll_WIN8();
                mode = Convert.ToUInt32(ElanRegistry.RegUserSetting.TwoFinger.Scroll_ComboSelect);
                PopupMenuWIN8.InitUi(mode);
                comb_base_nocomb_label.Text = PopupMenuWIN8.ReturnText;
                switch (langui)
                {
                    case "Arabic (Saudi Arabia)":
                        AdjustLocation.X = 144;
                        AdjustLocation.Y = 12;
                        break;
                    default:
                        AdjustLocation.X = 0;
                        AdjustLocation.Y = 0;
                        break;
                }
            }
            else
            {
                this.PopupMenu = new PopupWindow_Scroll();

                if (this.Name == "functionItem_Scroll_1F")
                    this.mode = Convert.ToUInt32(ElanRegistry.RegUserSetting.OneFinger.Scroll_ComboSelect);
                else
                    this.mode = Convert.ToUInt32(ElanRegistry.RegUserSetting.TwoFinger.Scroll_ComboSelect);
                PopupMenu.InitUi(this.mode);
                comb_base_nocomb_label.Text = PopupMenu.ReturnText;
                switch (langui)
                {
                    case "Arabic (Saudi Arabia)":
                        AdjustLocation.X = 144;
                        AdjustLocation.Y = 0;
                        break;
                    default:
                        AdjustLocation.X = 0;
                        AdjustLocation.Y = 0;
                        break;
                }
            }
            
        }
    }
}
