/*
 * Edits one DazzleLayout in a tabbed dialog before it is exported. Three BindingSource objects
 * feed the controls: one for the layout, one for its first package and one for that package's
 * service. The constructor wires every binding once, adding Format/Parse handlers that convert
 * between what the form shows and what is stored: a file name against a full path, a date against
 * a day offset, and pounds against ounces. Assigning DazzleLayout afterwards swaps the data
 * sources, so the same bindings show the new object. ShowProccess switches between the input panel
 * and the processing panel, and the Cancel button raises CancelProcessing for whoever runs the
 * export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    public partial class ExportForm : Form
    {
        DazzleLayout layout;
        public DazzleLayout DazzleLayout
        {
            get
            {
                return layout;
            }
            set
            {
                layout = value;
                layoutBindingSource.DataSource = value;
                // Only the first package and its service reach the form, so value must be non-null
                // and hold at least one package, or these lines throw.
                packageBindingSource.DataSource = value.Package[0];
                serviceBindingSource.DataSource = value.Package[0].Service;
				customsGV.DataSource = value.Package[0].CustomsEntity;

				// The comparison is exact and case-sensitive. Removing the customs tab is not
				// undone if a later assignment names another country.
				if (value.Package[0].ToCountry == "United States")
				{
					exportTabControl.TabPages.Remove(customsTab);
				}
            }
        }
        
        /// <summary>
        /// Raised only by the Cancel button on the processing panel; the form itself does not stop
        /// any work.
        /// </summary>
        internal event EventHandler CancelProcessing;

        public ExportForm()
        {
            InitializeComponent();
            // The designer's client height of 362 is the input panel's 328 plus the processing
            // panel's 34. Subtracting 34 here hides the empty strip until ShowProccess(true) adds
            // it back.
            this.Height -= processPnl.Height;
            Utils.BindingEnumCheckBox<YesNo>(layoutBindingSource, "Test", testModeCheckBox);
            Utils.BindingEnumCheckBox<YesNo>(layoutBindingSource, "AutoClose", autoCloseCheckBox);
            // The stored Layout is a full path, while the list entries are matched against what
            // layoutBinding_Format returns, which is the text after the last backslash.
            layoutCB.DataSource = Utils.GetFilesList(Properties.Settings.Default.LayoutFolder);
            
            // OnPropertyChanged writes the choice back as soon as it changes, rather than when the
            // control loses focus.
            Binding layoutBinding = new Binding("SelectedItem", layoutBindingSource, "Layout", true, DataSourceUpdateMode.OnPropertyChanged);
            layoutBinding.Format += new ConvertEventHandler(layoutBinding_Format);
            layoutBinding.Parse += new ConvertEventHandler(layoutBinding_Parse); 
            layoutCB.DataBindings.Add(layoutBinding);
            
            Utils.BindingEnumComboBox<PackageTypeValue>(packageBindingSource, "PackageType", packagingCB);
            Utils.BindingEnumComboBox<MailClassValue>(packageBindingSource, "MailClass", methodCB);

            Utils.BindingEnumCheckBox<OnOff>(serviceBindingSource, "DeliveryConfirmation", deliveryConfirmationCHB);
            Utils.BindingEnumCheckBox<OnOff>(serviceBindingSource, "SignatureConfirmation", signatureConfirmationCHB);

            // Limits the ship date to today through 30 days ahead. A stored DateAdvance outside
            // 0..30 formats to a date the picker rejects.
            dateTimePicker1.MaxDate = DateTime.Today.AddDays(30);
            dateTimePicker1.MinDate = DateTime.Today;
            Binding dateBinding = new Binding("Value", packageBindingSource, "DateAdvance", true, DataSourceUpdateMode.OnPropertyChanged);
            dateBinding.Format += new ConvertEventHandler(dateBinding_Format);
            dateBinding.Parse += new ConvertEventHandler(dateBinding_Parse);
            dateTimePicker1.DataBindings.Add(dateBinding);
            
            // The package stores ounces while the control shows pounds; the Format/Parse pair
            // below converts between them.
            Binding weightBind = new Binding("Value", packageBindingSource, "WeightOz", true, DataSourceUpdateMode.OnPropertyChanged);
            weightBind.Format += new ConvertEventHandler(weightBinding_Format);
            weightBind.Parse += new ConvertEventHandler(weightBinding_Parse);
            weightNUD.DataBindings.Add(weightBind);

            Utils.BindingNumericUpDown(packageBindingSource, "Width", widthNUD, 2);
            Utils.BindingNumericUpDown(packageBindingSource, "Length", lDimensionsNUD, 2);
            Utils.BindingNumericUpDown(packageBindingSource, "Depth", dDimensionsNUD, 2);
            Utils.BindingEnumComboBox<InsuredMailValue>(serviceBindingSource, "InsuredMail", insuranceCB);
            Utils.BindingNumericUpDown(packageBindingSource, "Value", valueNUD, 2);

            Utils.BindingEnumCheckBox<TrueFalse>(packageBindingSource, "Stealth", stealthCHB);
            Utils.BindingEnumCheckBox<TrueFalse>(packageBindingSource, "OversizeRate", oversizeCHB);
            Utils.BindingEnumCheckBox<TrueFalse>(packageBindingSource, "NonMachinable", nonmachinableCHB);

            Utils.BindingEnumComboBox<ContentsTypeValue>(packageBindingSource, "ContentsType", contentsCB);
            Utils.BindingEnumCheckBox<TrueFalse>(packageBindingSource, "CustomsCertify", certifyCHB);
            certifyPersonTB.DataBindings.Add(
              new Binding("Text", packageBindingSource, "CustomsSigner", true, DataSourceUpdateMode.OnPropertyChanged));

            // Setting Checked to true here raises CheckedChanged and clears the address boxes at
            // once. Setting it to false raises nothing, so the boxes are not refilled from
            // settings at this point.
            endiciaAddressCHB.Checked = Properties.Settings.Default.UseEndiciaReturnAddress;
            Utils.BindingTextBox(packageBindingSource, "ReturnAddress1", address1TB);
            Utils.BindingTextBox(packageBindingSource, "ReturnAddress2", address2TB);
            Utils.BindingTextBox(packageBindingSource, "ReturnAddress3", address3TB);
            Utils.BindingTextBox(packageBindingSource, "ReturnAddress4", address4TB);
            Utils.BindingTextBox(packageBindingSource, "ReturnAddress5", address5TB);
            Utils.BindingTextBox(packageBindingSource, "ReturnAddress6", address6TB);

            Utils.BindingTextBox(packageBindingSource, "ToName", contactNameDestTB);
            Utils.BindingTextBox(packageBindingSource, "ToCompany", companyDestTB);
            Utils.BindingTextBox(packageBindingSource, "ToAddress1", addressDestTB);
            Utils.BindingTextBox(packageBindingSource, "ToAddress2", address1DestTB);
            Utils.BindingTextBox(packageBindingSource, "ToAddress3", address2DestTB);

            Utils.BindingTextBox(packageBindingSource, "ToCity", cityDestTB);
            Utils.BindingTextBox(packageBindingSource, "ToState", stateDestTB);
            Utils.BindingTextBox(packageBindingSource, "ToCountry", countryDestTB);
            Utils.BindingTextBox(packageBindingSource, "ToPostalCode", postalCodeDestTB);
            Utils.BindingTextBox(packageBindingSource, "ToEmail", emailDestTB);
            Utils.BindingTextBox(packageBindingSource, "ToPhone", phoneDestTB);
        }

        void layoutBinding_Parse(object sender, ConvertEventArgs e)
        {
            //add the path
            string value = e.Value.ToString();
            // Nothing is inserted between the two parts, so LayoutFolder must already end with a
            // backslash to give a usable path.
            e.Value = Properties.Settings.Default.LayoutFolder + value;
        }

        void layoutBinding_Format(object sender, ConvertEventArgs e)
        {
            //delete the path
            string value = e.Value.ToString();
            // With no backslash, LastIndexOf gives -1 and Substring(0) keeps the whole string.
            int index = value.LastIndexOf("\\");
            e.Value = value.Substring(index + 1);
        }

        void dateBinding_Parse(object sender, ConvertEventArgs e)
        {
            DateTime value = (DateTime)e.Value;
            // Days truncates, so the time of day the picker carries is ignored. Picking the date
            // three days after today stores 3.
            int days = (value - DateTime.Today).Days;
            e.Value = days;
        }

        void dateBinding_Format(object sender, ConvertEventArgs e)
        {
            // The cast requires DateAdvance to be an int. An offset of 0 shows today.
            int days = (int)e.Value;
            DateTime date = DateTime.Today.AddDays(days);
            e.Value = date;
        }

        void weightBinding_Parse(object sender, ConvertEventArgs e)
        {
            decimal value = (decimal)e.Value;
            // 2.50 lb shown becomes 40 oz stored.
            e.Value = value * 16;
        }

        void weightBinding_Format(object sender, ConvertEventArgs e)
        {
            decimal value = (decimal)e.Value;
            // 40 oz stored becomes 2.5 lb shown. The control's two decimal places hold any whole
            // ounce count, since 1/16 = 0.0625 rounds to 0.06.
            e.Value = value / 16;
        }

        internal void ShowProccess(bool inProcess)
        {
            // Each call shifts the form height by the panel's height. Calls must alternate true
            // and false, starting from the hidden state the constructor sets, or the form grows or
            // shrinks too far.
            processPnl.Visible = inProcess;
            inputPanel.Enabled = !inProcess;
            if (inProcess)
                this.Height += processPnl.Height;
            else
                this.Height -= processPnl.Height;
        }

        private void endiciaAddressCHB_CheckedChanged(object sender, EventArgs e)
        {
            //CHB checked
            if (endiciaAddressCHB.Checked)
            {
                // With the return address left to Endicia, the lines are disabled and emptied.
                returnAddressGB.Enabled = false;
                address1TB.Text = null;
                address2TB.Text = null;
                address3TB.Text = null;
                address4TB.Text = null;
                address5TB.Text = null;
                address6TB.Text = null;
            }
            else
            {
                // Unchecking refills all six lines from saved settings and replaces anything typed
                // before.
                returnAddressGB.Enabled = true;
                address1TB.Text = Properties.Settings.Default.ReturnAddress1;
                address2TB.Text = Properties.Settings.Default.ReturnAddress2;
                address3TB.Text = Properties.Settings.Default.ReturnAddress3;
                address4TB.Text = Properties.Settings.Default.ReturnAddress4;
                address5TB.Text = Properties.Settings.Default.ReturnAddress5;
                address6TB.Text = Properties.Settings.Default.ReturnAddress6;
            }
        }

        private void insuranceCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A declared value is only editable while some insurance is chosen. The cast expects
            // SelectedValue to hold an InsuredMailValue.
            valueNUD.Enabled = ((InsuredMailValue)insuranceCB.SelectedValue) != InsuredMailValue.OFF;
        }

		private void methodCB_SelectedIndexChanged(object sender, EventArgs e)
		{
			MailClassValue mailClass = ((MailClassValue)methodCB.SelectedValue);

			// Only mail classes with an entry in MailLayouts change the layout; any other class
			// keeps the current layout choice.
			if (Properties.Settings.Default.MailLayouts.ContainsKey(mailClass))
			{
				layoutCB.SelectedItem = Properties.Settings.Default.MailLayouts[mailClass];
			}			
		}

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Without a subscriber, clicking Cancel has no effect.
            if (CancelProcessing != null)
            {
                CancelProcessing(this, e);
            }
        }

        private void inputPanel_Paint(object sender, PaintEventArgs e)
        {
        }

    }
}
