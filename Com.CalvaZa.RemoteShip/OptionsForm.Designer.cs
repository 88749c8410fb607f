namespace Com.CalvaZa.RemoteShip
{
    using System.Windows.Forms;

    partial class OptionsForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPagePackingSlips;
        private System.Windows.Forms.TabPage tabPageLanguages;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TabPage tabPageLocal;
        private System.Windows.Forms.TabPage tabPageMode;
        private System.Windows.Forms.ListBox listBoxSlips;
        private System.Windows.Forms.ListBox listBoxLanguages;
        private System.Windows.Forms.CheckBox checkBoxLocalTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonLive;
        private RadioButton radioButtonDemo;
        private System.Windows.Forms.TabPage tabPageConnection;
        private System.Windows.Forms.TextBox textBoxDemoData;
        private Label labelDemoData;
        private System.Windows.Forms.TextBox textBoxLiveData;
        private Label labelLiveData;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageConnection = new System.Windows.Forms.TabPage();
            this.textBoxDemoData = new System.Windows.Forms.TextBox();
            this.labelDemoData = new System.Windows.Forms.Label();
            this.textBoxLiveData = new System.Windows.Forms.TextBox();
            this.labelLiveData = new System.Windows.Forms.Label();
            this.tabPageMode = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonLive = new System.Windows.Forms.RadioButton();
            this.radioButtonDemo = new System.Windows.Forms.RadioButton();
            this.tabPagePackingSlips = new System.Windows.Forms.TabPage();
            this.listBoxSlips = new System.Windows.Forms.ListBox();
            this.tabPageLanguages = new System.Windows.Forms.TabPage();
            this.listBoxLanguages = new System.Windows.Forms.ListBox();
            this.tabPageLocal = new System.Windows.Forms.TabPage();
            this.checkBoxLocalTime = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageConnection.SuspendLayout();
            this.tabPageMode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPagePackingSlips.SuspendLayout();
            this.tabPageLanguages.SuspendLayout();
            this.tabPageLocal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageConnection);
            this.tabControl1.Controls.Add(this.tabPageMode);
            this.tabControl1.Controls.Add(this.tabPagePackingSlips);
            this.tabControl1.Controls.Add(this.tabPageLanguages);
            this.tabControl1.Controls.Add(this.tabPageLocal);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageConnection
            // 
            this.tabPageConnection.Controls.Add(this.textBoxDemoData);
            this.tabPageConnection.Controls.Add(this.labelDemoData);
            this.tabPageConnection.Controls.Add(this.textBoxLiveData);
            this.tabPageConnection.Controls.Add(this.labelLiveData);
            resources.ApplyResources(this.tabPageConnection, "tabPageConnection");
            this.tabPageConnection.Name = "tabPageConnection";
            this.tabPageConnection.UseVisualStyleBackColor = true;
            // 
            // textBoxDemoData
            // 
            resources.ApplyResources(this.textBoxDemoData, "textBoxDemoData");
            this.textBoxDemoData.Name = "textBoxDemoData";
            // 
            // labelDemoData
            // 
            resources.ApplyResources(this.labelDemoData, "labelDemoData");
            this.labelDemoData.Name = "labelDemoData";
            // 
            // textBoxLiveData
            // 
            resources.ApplyResources(this.textBoxLiveData, "textBoxLiveData");
            this.textBoxLiveData.Name = "textBoxLiveData";
            // 
            // labelLiveData
            // 
            resources.ApplyResources(this.labelLiveData, "labelLiveData");
            this.labelLiveData.Name = "labelLiveData";
            // 
            // tabPageMode
            // 
            this.tabPageMode.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageMode, "tabPageMode");
            this.tabPageMode.Name = "tabPageMode";
            this.tabPageMode.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonLive);
            this.groupBox1.Controls.Add(this.radioButtonDemo);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonLive
            // 
            resources.ApplyResources(this.radioButtonLive, "radioButtonLive");
            this.radioButtonLive.Name = "radioButtonLive";
            this.radioButtonLive.TabStop = true;
            this.radioButtonLive.UseVisualStyleBackColor = true;
            // 
            // radioButtonDemo
            // 
            resources.ApplyResources(this.radioButtonDemo, "radioButtonDemo");
            this.radioButtonDemo.Checked = true;
            this.radioButtonDemo.Name = "radioButtonDemo";
            this.radioButtonDemo.TabStop = true;
            this.radioButtonDemo.UseVisualStyleBackColor = true;
            // 
            // tabPagePackingSlips
            // 
            this.tabPagePackingSlips.Controls.Add(this.listBoxSlips);
            resources.ApplyResources(this.tabPagePackingSlips, "tabPagePackingSlips");
            this.tabPagePackingSlips.Name = "tabPagePackingSlips";
            this.tabPagePackingSlips.UseVisualStyleBackColor = true;
            // 
            // listBoxSlips
            // 
            resources.ApplyResources(this.listBoxSlips, "listBoxSlips");
            this.listBoxSlips.FormattingEnabled = true;
            this.listBoxSlips.Name = "listBoxSlips";
            // 
            // tabPageLanguages
            // 
            this.tabPageLanguages.Controls.Add(this.listBoxLanguages);
            resources.ApplyResources(this.tabPageLanguages, "tabPageLanguages");
            this.tabPageLanguages.Name = "tabPageLanguages";
            this.tabPageLanguages.UseVisualStyleBackColor = true;
            // 
            // listBoxLanguages
            // 
            resources.ApplyResources(this.listBoxLanguages, "listBoxLanguages");
            this.listBoxLanguages.FormattingEnabled = true;
            this.listBoxLanguages.Name = "listBoxLanguages";
            // 
            // tabPageLocal
            // 
            this.tabPageLocal.Controls.Add(this.checkBoxLocalTime);
            resources.ApplyResources(this.tabPageLocal, "tabPageLocal");
            this.tabPageLocal.Name = "tabPageLocal";
            this.tabPageLocal.UseVisualStyleBackColor = true;
            // 
            // checkBoxLocalTime
            // 
            resources.ApplyResources(this.checkBoxLocalTime, "checkBoxLocalTime");
            this.checkBoxLocalTime.Name = "checkBoxLocalTime";
            this.checkBoxLocalTime.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.tabControl1.ResumeLayout(false);
            this.tabPageConnection.ResumeLayout(false);
            this.tabPageConnection.PerformLayout();
            this.tabPageMode.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPagePackingSlips.ResumeLayout(false);
            this.tabPageLanguages.ResumeLayout(false);
            this.tabPageLocal.ResumeLayout(false);
            this.tabPageLocal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion        
    }
}
