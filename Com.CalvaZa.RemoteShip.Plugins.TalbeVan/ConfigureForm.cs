/*
 * Loads twelve stored settings into its controls when built, and writes all twelve back and saves
 * them only when the dialog closes with OK. InitializeComponent lays out nine captioned text boxes
 * through AddTextBox, then a tax field, two check boxes and OK and Cancel buttons whose
 * DialogResult closes the modal form. Closing any other way leaves the stored settings as they
 * were.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.TalbeVan
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip.Plugins.TalbeVan.Properties;

    /// <summary>
    /// Form to configure the values the EDI export writes
    /// </summary>
    public class ConfigureForm : Form
    {
        private TextBox filePrefixTB;
        private TextBox customerIdTB;
        private TextBox batchIdTB;
        private TextBox companyIdTB;
        private TextBox companyNameTB;
        private TextBox companyPhoneTB;
        private TextBox invoiceCopyTB;
        private TextBox invoiceTypeTB;
        private TextBox printedByTB;
        private NumericUpDown saleTaxNUD;
        private CheckBox printUnitPriceCheckBox;
        private CheckBox printInvoiceOnlyCheckBox;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigureForm" /> class
        /// </summary>
        public ConfigureForm()
        {
            // Must come first: the fields are null until InitializeComponent creates the controls,
            // so assigning Text earlier would throw.
            InitializeComponent();
            this.filePrefixTB.Text = Settings.Default.FilePrefix;
            this.customerIdTB.Text = Settings.Default.CustomerId;
            this.batchIdTB.Text = Settings.Default.BatchId;
            this.companyIdTB.Text = Settings.Default.CompanyId;
            this.companyNameTB.Text = Settings.Default.CompanyName;
            this.companyPhoneTB.Text = Settings.Default.CompanyPhone;
            this.invoiceCopyTB.Text = Settings.Default.InvoiceCopy;
            this.invoiceTypeTB.Text = Settings.Default.InvoiceType;
            this.printedByTB.Text = Settings.Default.PrintedBy;
            // The tax field keeps the NumericUpDown default range of 0 to 100, so a stored value
            // outside that range makes this assignment throw.
            this.saleTaxNUD.Value = Settings.Default.SaleTax;
            this.printUnitPriceCheckBox.Checked = Settings.Default.PrintUnitPrice;
            this.printInvoiceOnlyCheckBox.Checked = Settings.Default.PrintInvoiceOnly;
        }

        /// <summary>
        /// Override of closing event
        /// </summary>
        /// <param name="e">Event Args</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Only an OK close saves the values.
            if (this.DialogResult == DialogResult.OK)
            {
                Settings.Default.FilePrefix = this.filePrefixTB.Text;
                Settings.Default.CustomerId = this.customerIdTB.Text;
                Settings.Default.BatchId = this.batchIdTB.Text;
                Settings.Default.CompanyId = this.companyIdTB.Text;
                Settings.Default.CompanyName = this.companyNameTB.Text;
                Settings.Default.CompanyPhone = this.companyPhoneTB.Text;
                Settings.Default.InvoiceCopy = this.invoiceCopyTB.Text;
                Settings.Default.InvoiceType = this.invoiceTypeTB.Text;
                Settings.Default.PrintedBy = this.printedByTB.Text;
                Settings.Default.SaleTax = this.saleTaxNUD.Value;
                Settings.Default.PrintUnitPrice = this.printUnitPriceCheckBox.Checked;
                Settings.Default.PrintInvoiceOnly = this.printInvoiceOnlyCheckBox.Checked;
                // The assignments above change only the in-memory values; Save writes them to the
                // settings store so later reads of Settings.Default, including in a later run, get
                // them.
                Settings.Default.Save();
            }

            // Called after saving, so Closing handlers attached elsewhere already see the saved
            // values.
            base.OnClosing(e);
        }

        /// <summary>
        /// Adds a label and a text box on the given row.
        /// </summary>
        private TextBox AddTextBox(string name, string label, int row)
        {
            Label caption = new Label();
            caption.AutoSize = true;
            // Rows are 26 pixels apart and the caption sits 3 pixels below its box; row 8 puts the
            // box at y 214, and the tax field at y 240 continues the same step as row 9.
            caption.Location = new Point(12, 9 + row * 26);
            caption.Text = label;
            TextBox tb = new TextBox();
            tb.Name = name;
            tb.Location = new Point(120, 6 + row * 26);
            tb.Size = new Size(180, 20);
            // Tab order follows the row number, so the fixed controls below continue from 9.
            tb.TabIndex = row;
            this.Controls.Add(caption);
            this.Controls.Add(tb);
            return tb;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.filePrefixTB = AddTextBox("filePrefixTB", "File Prefix:", 0);
            this.customerIdTB = AddTextBox("customerIdTB", "Customer Id:", 1);
            this.batchIdTB = AddTextBox("batchIdTB", "Batch Id:", 2);
            this.companyIdTB = AddTextBox("companyIdTB", "Company Id:", 3);
            this.companyNameTB = AddTextBox("companyNameTB", "Company Name:", 4);
            this.companyPhoneTB = AddTextBox("companyPhoneTB", "Company Phone:", 5);
            this.invoiceCopyTB = AddTextBox("invoiceCopyTB", "Invoice Copy:", 6);
            this.invoiceTypeTB = AddTextBox("invoiceTypeTB", "Invoice Type:", 7);
            this.printedByTB = AddTextBox("printedByTB", "Printed By:", 8);
            Label saleTaxLabel = new Label();
            saleTaxLabel.AutoSize = true;
            saleTaxLabel.Location = new Point(12, 243);
            saleTaxLabel.Text = "Sale Tax:";
            this.saleTaxNUD = new NumericUpDown();
            this.saleTaxNUD.DecimalPlaces = 4;
            this.saleTaxNUD.Increment = 0.01M;
            this.saleTaxNUD.Location = new Point(120, 240);
            this.saleTaxNUD.Name = "saleTaxNUD";
            this.saleTaxNUD.Size = new Size(80, 20);
            this.saleTaxNUD.TabIndex = 9;
            // 
            // printUnitPriceCheckBox
            // 
            this.printUnitPriceCheckBox = new CheckBox();
            this.printUnitPriceCheckBox.Location = new Point(12, 266);
            this.printUnitPriceCheckBox.Name = "printUnitPriceCheckBox";
            this.printUnitPriceCheckBox.Size = new Size(200, 18);
            this.printUnitPriceCheckBox.TabIndex = 10;
            this.printUnitPriceCheckBox.Text = "Print Unit Price";
            // 
            // printInvoiceOnlyCheckBox
            // 
            this.printInvoiceOnlyCheckBox = new CheckBox();
            this.printInvoiceOnlyCheckBox.Location = new Point(12, 290);
            this.printInvoiceOnlyCheckBox.Name = "printInvoiceOnlyCheckBox";
            this.printInvoiceOnlyCheckBox.Size = new Size(200, 18);
            this.printInvoiceOnlyCheckBox.TabIndex = 11;
            this.printInvoiceOnlyCheckBox.Text = "Print Invoice Only";
            // 
            // buttonOK
            // 
            this.buttonOK = new Button();
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(144, 318);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel = new Button();
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(225, 318);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Cancel";
            // 
            // ConfigureForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(312, 353);
            this.Controls.Add(saleTaxLabel);
            this.Controls.Add(this.saleTaxNUD);
            this.Controls.Add(this.printUnitPriceCheckBox);
            this.Controls.Add(this.printInvoiceOnlyCheckBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ConfigureForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TalbeVan Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
