/*
 * Presents the options dialog as a set of accessors over its controls: a caller fills the controls
 * before showing the form and reads them back after it closes, with the OK and Cancel buttons
 * supplying the dialog result. Pack slips and languages are list boxes whose items are whole
 * objects (IReport instances, or culture key and name pairs), so each setter searches the items
 * and each getter casts the selected item back to read its key. Mode, local time and the two
 * connection strings map directly onto a radio pair, a check box and two text boxes.
 */
namespace Com.CalvaZa.RemoteShip
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.RemoteShip.ReportInterface;

    public partial class OptionsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The language list is filled here rather than by the caller, so SetSelectedUICulture can
        /// only select one of these seven keys. Index 0 is selected by default, so
        /// GetSelectedUICulture returns the empty key of the Default entry until another entry is
        /// chosen.
        /// </summary>
        public OptionsForm()
        {
            this.InitializeComponent();

            this.listBoxLanguages.DisplayMember = "Value";
            this.listBoxLanguages.ValueMember = "Key";
            this.listBoxLanguages.Items.Add(new System.Collections.Generic.KeyValuePair<string, string>(string.Empty, "Default"));
            this.listBoxLanguages.Items.Add(new System.Collections.Generic.KeyValuePair<string, string>("en-US", "English"));
            this.listBoxLanguages.Items.Add(new System.Collections.Generic.KeyValuePair<string, string>("zh-CHT", "Chinese (Traditional)"));
            this.listBoxLanguages.Items.Add(new System.Collections.Generic.KeyValuePair<string, string>("zh-CHS", "Chinese (Simplified)"));
            this.listBoxLanguages.Items.Add(new System.Collections.Generic.KeyValuePair<string, string>("ja-JP", "Japanese"));
            this.listBoxLanguages.Items.Add(new System.Collections.Generic.KeyValuePair<string, string>("ko-KR", "Korean"));
            this.listBoxLanguages.Items.Add(new System.Collections.Generic.KeyValuePair<string, string>("es-MX", "Spanish"));

            this.listBoxLanguages.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the slip list from the dictionary values and ignores the keys; null or empty
        /// input leaves the list empty. The selection is matched against each report's Id, so when
        /// selected is null, empty or not found, no item is selected and GetSelectedPackSlipId
        /// returns null until the user picks one.
        /// </summary>
        internal void ShowPackSlips(Dictionary<string, IReport> slips, string selected)
        {
            this.listBoxSlips.Items.Clear();

            if (slips != null && slips.Count > 0)
            {
                this.listBoxSlips.ValueMember = "Id";
                this.listBoxSlips.DisplayMember = "Name";

                foreach (KeyValuePair<string, IReport> item in slips)
                {
                    this.listBoxSlips.Items.Add(item.Value);
                }

                //// set the default selected item
                if (selected != null && selected.Length > 0)
                {
                    for (int i = 0; i < this.listBoxSlips.Items.Count; i++)
                    {
                        if (((IReport)this.listBoxSlips.Items[i]).Id == selected)
                        {
                            this.listBoxSlips.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        internal string GetSelectedPackSlipId()
        {
            if (this.listBoxSlips.SelectedItem != null)
            {
                return ((IReport)this.listBoxSlips.SelectedItem).Id;
            }

            return null;
        }

        /// <summary>
        /// Leaves the current selection unchanged when no entry has the given key; for example,
        /// passing "fr-FR" keeps whatever was selected before.
        /// </summary>
        internal void SetSelectedUICulture(string culture)
        {
            for (int i = 0; i < this.listBoxLanguages.Items.Count; i++)
            {
                if (((KeyValuePair<string, string>)this.listBoxLanguages.Items[i]).Key == culture)
                {
                    this.listBoxLanguages.SelectedIndex = i;
                    break;
                }
            }
        }

        internal string GetSelectedUICulture()
        {
            if (this.listBoxLanguages.SelectedItem != null)
            {
                return ((KeyValuePair<string, string>)this.listBoxLanguages.SelectedItem).Key;
            }

            return null;
        }

        internal bool GetLiveModeActive()
        {
            return this.radioButtonLive.Checked;
        }

        /// <summary>
        /// Both buttons are set explicitly so the pair reflects the value whichever one was checked
        /// before.
        /// </summary>
        internal void SetLiveMode(bool liveMode)
        {
            this.radioButtonLive.Checked = liveMode;
            this.radioButtonDemo.Checked = !liveMode;
        }

        internal bool ShowLocalTime
        {
            get
            {
                return this.checkBoxLocalTime.Checked;
            }

            set
            {
                this.checkBoxLocalTime.Checked = value;
            }
        }        

        internal string ConnectionStringLive
        {
            get
            {
                return this.textBoxLiveData.Text;
            }

            set
            {
                this.textBoxLiveData.Text = value;
            }
        }

        internal string ConnectionStringDemo
        {
            get
            {
                return this.textBoxDemoData.Text;
            }

            set
            {
                this.textBoxDemoData.Text = value;
            }
        }
    }
}
