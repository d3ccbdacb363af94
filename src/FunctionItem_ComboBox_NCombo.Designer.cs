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
    public class FunctionItem_ComboBox_NCombo : FunctionItem_Base
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public static string langui_current;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionItem_ComboBox_NCombo));
            this.comb_base_nocomb_label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCheckBox
            // 
            resources.ApplyResources(this.lblCheckBox, "lblCheckBox");
            // 
            // comb_base_nocomb_label
            // 
            this.comb_base_nocomb_label.AutoEllipsis = true;
            resources.ApplyResources(this.comb_base_nocomb_label, "comb_base_nocomb_label");
            this.comb_base_nocomb_label.Image = global::ETDSimpleUI.Properties.Resources.dropdown_N;
            this.comb_base_nocomb_label.Name = "comb_base_nocomb_label";
            this.comb_base_nocomb_label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnComboBox_MouseDown);
            this.comb_base_nocomb_label.MouseEnter += new System.EventHandler(this.btnComboBox_MouseEnter);
            this.comb_base_nocomb_label.MouseLeave += new System.EventHandler(this.btnComboBox_MouseLeave);
            this.comb_base_nocomb_label.MouseHover += new System.EventHandler(this.btnComboBox_MouseHover);
            // 
            // FunctionItem_ComboBox_NCombo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.comb_base_nocomb_label);
            this.Name = "FunctionItem_ComboBox_NCombo";
            this.Controls.SetChildIndex(this.lblCheckBox, 0);
            this.Controls.SetChildIndex(this.picCheckBox, 0);
            this.Controls.SetChildIndex(this.comb_base_nocomb_label, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picCheckBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion  
        protected System.Windows.Forms.Label comb_base_nocomb_label;

        public FunctionItem_ComboBox_NCombo()
        {
            langui_current = CultureInfo.CurrentUICulture.EnglishName;
            InitializeComponent();
        }

        private void btnComboBox_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnComboBox_MouseLeave(object sender, EventArgs e)
        {
            if (langui_current == "Arabic (Saudi Arabia)" || langui_current == "Hebrew (Israel)")
                this.comb_base_nocomb_label.Image = Properties.Resources.dropdown_N_RtoL;
            else
                this.comb_base_nocomb_label.Image = Properties.Resources.dropdown_N;
            GC.Collect();
        }

        private void btnComboBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (langui_current == "Arabic (Saudi Arabia)" || langui_current == "Hebrew (Israel)")
                this.comb_base_nocomb_label.Image = Properties.Resources.dropdown_P_RtoL;
            else
                this.comb_base_nocomb_label.Image = Properties.Resources.dropdown_P;
            GC.Collect();
            if (MainForm.isBlockClickOnce == true)
                MainForm.isBlockClickOnce = false;
        }

        private void btnComboBox_MouseEnter(object sender, EventArgs e)
        {
            MainForm p = (MainForm)this.Parent.Parent;
            if (p.isMainFormActive)
            {
                picCheckBox_MouseEnter(sender, e);
                if (langui_current == "Arabic (Saudi Arabia)" || langui_current == "Hebrew (Israel)")
                    this.comb_base_nocomb_label.Image = Properties.Resources.dropdown_H_RtoL;
                else
                    this.comb_base_nocomb_label.Image = Properties.Resources.dropdown_H;
                GC.Collect();
            }
        }

    }
}
