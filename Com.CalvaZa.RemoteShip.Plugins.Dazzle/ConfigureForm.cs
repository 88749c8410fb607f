/*
 * Edits the plugin's stored settings in a dialog. The constructor binds each control to a property
 * of the shared settings object through one binding source, and those bindings write each change
 * into the settings as it is made. Closing with OK saves the settings; any other close reloads the
 * stored values, which undoes the edits. The layout grid works apart from the bindings: it shows a
 * list copy of the mail-class-to-layout map, and committing a combo choice writes into both the
 * map and that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    public partial class ConfigureForm : Form
    {
        public ConfigureForm()
        {
            // InitializeComponent must run first, because the bindings below need the controls and
            // the binding source it creates.
            this.InitializeComponent();
            // OnPropertyChanged pushes every keystroke or click straight into the settings object,
            // not just on leaving the control, which is why OnClosing has to reload to undo a
            // cancelled edit.
            this.programFolderTB.DataBindings.Add(new Binding("Text", settingsBindingSource, "ProgramFolder", true, DataSourceUpdateMode.OnPropertyChanged));
            this.layoutFolderTB.DataBindings.Add(new Binding("Text", settingsBindingSource, "LayoutFolder", true, DataSourceUpdateMode.OnPropertyChanged));
            this.printPackageDetailInformationCB.DataBindings.Add(new Binding("Checked", settingsBindingSource, "PrintPackageDetailInformation", false, DataSourceUpdateMode.OnPropertyChanged));
            // These settings are held as enum values, not bool or string, so they are bound
            // through Utils helpers typed with the enum of each setting.
            Utils.BindingEnumCheckBox<YesNo>(this.settingsBindingSource, "TestMode", this.testModeCheckBox);
            Utils.BindingEnumCheckBox<YesNo>(this.settingsBindingSource, "AutoClose", this.autoCloseCheckBox);
            this.useEndiciaReturnAddressCheckBox.DataBindings.Add(new Binding("Checked", settingsBindingSource, "UseEndiciaReturnAddress", true, DataSourceUpdateMode.OnPropertyChanged));
            this.addressLine1TB.DataBindings.Add(new Binding("Text", settingsBindingSource, "ReturnAddress1", true, DataSourceUpdateMode.OnPropertyChanged));
            this.addressLine2TB.DataBindings.Add(new Binding("Text", settingsBindingSource, "ReturnAddress2", true, DataSourceUpdateMode.OnPropertyChanged));
            this.addressLine3TB.DataBindings.Add(new Binding("Text", settingsBindingSource, "ReturnAddress3", true, DataSourceUpdateMode.OnPropertyChanged));
            this.addressLine4TB.DataBindings.Add(new Binding("Text", settingsBindingSource, "ReturnAddress4", true, DataSourceUpdateMode.OnPropertyChanged));
            this.addressLine5TB.DataBindings.Add(new Binding("Text", settingsBindingSource, "ReturnAddress5", true, DataSourceUpdateMode.OnPropertyChanged));
            this.addressLine6TB.DataBindings.Add(new Binding("Text", settingsBindingSource, "ReturnAddress6", true, DataSourceUpdateMode.OnPropertyChanged));
            Utils.BindingEnumComboBox<PackageTypeValue>(settingsBindingSource, "Packaging", packagingCB);
            Utils.BindingEnumComboBox<MailClassValue>(settingsBindingSource, "Domestic", domesticCB);
            Utils.BindingEnumComboBox<MailClassValue>(settingsBindingSource, "International", internationalCB);
            this.deliveryConfirmationCHB.DataBindings.Add(new Binding("Checked", settingsBindingSource, "DeliveryConfirmation", true, DataSourceUpdateMode.OnPropertyChanged));
            Utils.BindingEnumCheckBox<OnOff>(settingsBindingSource, "SignatureConfirmation", signatureConfirmationCHB);
            this.stealthCHB.DataBindings.Add(new Binding("Checked", settingsBindingSource, "Stealth", true, DataSourceUpdateMode.OnPropertyChanged));
            this.nonmachiableCHB.DataBindings.Add(new Binding("Checked", settingsBindingSource, "NonMachinable", true, DataSourceUpdateMode.OnPropertyChanged));
            this.oversizeCHB.DataBindings.Add(new Binding("Checked", settingsBindingSource, "Oversize", true, DataSourceUpdateMode.OnPropertyChanged));
            this.shipmentDescriptionTB.DataBindings.Add(new Binding("Text", settingsBindingSource, "ShipmentDescription", true, DataSourceUpdateMode.OnPropertyChanged));
            Utils.BindingEnumComboBox<InsuredMailValue>(settingsBindingSource, "InsuredMail", insuranceCB);

            Utils.BindingEnumComboBox<ContentsTypeValue>(settingsBindingSource, "CustomsContents", customsContentsCB);
            Utils.BindingEnumCheckBox<TrueFalse>(settingsBindingSource, "CustomsCertify", customsCertifyCheckBox);
            this.customsSignerTextBox.DataBindings.Add(new Binding("Text", settingsBindingSource, "CustomsSigner", true, DataSourceUpdateMode.OnPropertyChanged));
            // The combo's list comes from the layout folder as stored when the form opens; editing
            // the layout folder text box in this dialog does not refill it.
            this.defaultlayoutCB.DataSource = Utils.GetFilesList(Properties.Settings.Default.LayoutFolder);
            // ToList copies the map into a list of pairs, so the grid holds a snapshot, and
            // defaultlayoutCB_SelectionChangeCommitted has to update the list and the map
            // separately.
            this.layoutGV.DataSource = Properties.Settings.Default.MailLayouts.ToList();
            // The data source is assigned last, after every binding has been added to the binding
            // source.
            this.settingsBindingSource.DataSource = Properties.Settings.Default;
        }

        /// <summary>
        /// Only okBtn carries DialogResult.OK, so Cancel, Escape and the close box all end in
        /// Reload, which discards values the bindings and layout edits have already written.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.Reload();
            }
            base.OnClosing(e);
        }

        private void selectPFBtn_Click(object sender, EventArgs e)
        {
            // The root folder is set on each click because the two buttons share one dialog; where
            // Program Files has no path (mono), the dialog starts at My Computer.
            this.folderDialog.RootFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Length > 0 ? Environment.SpecialFolder.ProgramFiles : Environment.SpecialFolder.MyComputer;
            if (this.folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.programFolderTB.Text = this.folderDialog.SelectedPath;                
            }
        }

        private void selectLFBtn_Click(object sender, EventArgs e)
        {
            // Unlike the program folder, the layout folder is always browsed from My Computer.
            this.folderDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            if (this.folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.layoutFolderTB.Text = this.folderDialog.SelectedPath;
            }
        }

        private void layoutGV_SelectionChanged(object sender, EventArgs e)
        {
            // Shows the selected class's layout in the combo; if that file is not in the folder
            // list, the combo selection is not updated to it. While the grid binds there is no row yet.
            if (this.layoutGV.CurrentRow == null)
            {
                return;
            }

            // The cast holds because the grid's data source is the list of
            // KeyValuePair<MailClassValue, string> set in the constructor.
            KeyValuePair<MailClassValue, string> entry = (KeyValuePair<MailClassValue, string>)this.layoutGV.CurrentRow.DataBoundItem;
            this.defaultlayoutCB.SelectedItem = entry.Value;
        }

        private void defaultlayoutCB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // With no current row there is no mail class to assign the chosen layout to.
            if (this.layoutGV.CurrentRow == null)
            {
                return;
            }

            KeyValuePair<MailClassValue, string> entry = (KeyValuePair<MailClassValue, string>)this.layoutGV.CurrentRow.DataBoundItem;
            // The map is updated first. KeyValuePair is immutable, so the grid's row is replaced
            // rather than edited. Example: if the row at index 2 points to "a.lyt" and "b.lyt" is
            // chosen, index 2 is removed and a new pair with "b.lyt" is inserted at index 2, which
            // keeps the row order.
            Properties.Settings.Default.MailLayouts[entry.Key] = this.defaultlayoutCB.SelectedValue.ToString();
            List<KeyValuePair<MailClassValue, string>> entries = this.layoutGV.DataSource as List<KeyValuePair<MailClassValue, string>>;
            if (entries != null)
            {
                MailClassValue mailClass = entry.Key;
                // IndexOf compares key and value; entry still holds the old layout, so it matches
                // the row that has not yet been replaced.
                int index = entries.IndexOf(entry);
                entries.RemoveAt(index);
                entries.Insert(index, new KeyValuePair<MailClassValue, string>(mailClass, this.defaultlayoutCB.SelectedItem.ToString()));
                // A plain List raises no change notice, so the grid is redrawn by hand.
                this.layoutGV.Refresh();
            }
        }

        private void layoutGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 is the Key column. Only the displayed text is replaced with the enum's
            // description; the bound value stays a MailClassValue.
            if (e.ColumnIndex == 0)
            {
                e.Value = Utils.GetDescriptionEnum<MailClassValue>((MailClassValue)e.Value);
            }
        }

        private void useEndiciaReturnAddressCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The six return address lines are disabled, not cleared, while the Endicia address is
            // in use, so their stored values stay as they are.
            this.returnAddressGroupBox.Enabled = !this.useEndiciaReturnAddressCheckBox.Checked;
        }

        private void settingsBindingSource_DataError(object sender, BindingManagerDataErrorEventArgs e)
        {
        }

        private void programFolderTB_TextChanged(object sender, EventArgs e)
        {
            // Appends a trailing backslash so the folder can be joined with a file name by plain
            // concatenation. The designer wires this handler to both folder text boxes, so the
            // layout folder is normalized the same way. After the append the text ends in a
            // backslash, so the re-entrant TextChanged call stops. Example: "C:\Dazzle" becomes
            // "C:\Dazzle\". Setting Text puts the caret at the start, so it is put back before the
            // added backslash, where typing goes on.
            TextBox folderTB = (TextBox)sender;
            // Empty text is left alone, and that check also keeps Substring from reading the last
            // character of an empty string.
            if (!string.IsNullOrEmpty(folderTB.Text) && folderTB.Text.Substring(folderTB.Text.Length - 1, 1) != "\\")
            {
                folderTB.Text += "\\";
                folderTB.SelectionStart = folderTB.Text.Length - 1;
            }
        }

        
    }
}
