/*
 * Implements the scan-options dialog, which moves settings between the screen, static fields on
 * GlobalBuffers and options.ini in the startup folder. ScanOptions_Load copies the stored size
 * limits, the file-type list and the compare flags into the controls. The CheckedChanged handlers
 * enable or disable each group of inputs to match the chosen radio button or checkbox.
 * okButton_Click cleans up the size text, converts it to bytes, stores it in GlobalBuffers, writes
 * every option to options.ini, then calls main_form.LoadSettings and closes. Size units travel as
 * metric codes 1 to 5 (bytes, KB, MB, GB, TB), which are the combo indexes plus one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DupliDelete
{
	public class ScanOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// Controls are public fields, so code outside this form can read or set them directly.
		/// </summary>
		public System.Windows.Forms.CheckBox butNoMoreThanCheckbox;
		public System.Windows.Forms.ComboBox butNoMoreThanCombo;
		public System.Windows.Forms.TextBox butNoMoreThanBox;
		public System.Windows.Forms.ComboBox greaterThanCombo;
		public System.Windows.Forms.TextBox greaterThanBox;
		public System.Windows.Forms.RadioButton onlyIncludeFileGreaterThanRadiobutton;
		public System.Windows.Forms.RadioButton includeAllFilesRadiobutton;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.Button removeSelectedButton;
		public System.Windows.Forms.Button fileTypeAddButton;
		public System.Windows.Forms.RadioButton includeAllRadiobutton;
		public System.Windows.Forms.TextBox fileTypeTextbox;
		public System.Windows.Forms.RadioButton includeJustRadiobutton;
		public System.Windows.Forms.ListBox fileTypeListbox;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.CheckBox compareByExtensionCheckbox;
		public System.Windows.Forms.RadioButton compareByActualDataRadiobutton;
		public System.Windows.Forms.CheckBox compareByDateModifiedCheckbox;
		public System.Windows.Forms.CheckBox compareBySizeCheckbox;
		public System.Windows.Forms.RadioButton compareByFilenameRadiobutton;
		private System.Windows.Forms.Button okButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent sets the defaults of include all files, include all filetypes and
		/// compare by filename; ScanOptions_Load then replaces them with the saved state.
		/// </summary>
		public ScanOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void ScanOptions_Load(object sender, System.EventArgs e)
		{
			// Both unit combos start on "bytes", so that okButton_Click, which indexes Items by
			// SelectedIndex, finds a selection even when no size was stored.
			greaterThanCombo.SelectedIndex = 0;
			butNoMoreThanCombo.SelectedIndex = 0;

			// A non-null inclusion list selects "just these filetypes"; checking the radio also
			// fires includeJustRadiobutton_CheckedChanged, which enables the same controls and
			// focuses the textbox.
			if(GlobalBuffers.FileTypeInclusions != null)
			{
				fileTypeListbox.Items.AddRange(GlobalBuffers.FileTypeInclusions);
				includeJustRadiobutton.Checked = true;
				fileTypeListbox.Enabled = true;
				fileTypeTextbox.Enabled = true;
				fileTypeAddButton.Enabled = true;
			}

			// A MinimumFileSize of -1 means no size filter. Otherwise the stored byte count is
			// shown in its stored unit by whole-number division by 1024 per step: 5,242,880 with
			// metric 3 shows "5", and 1,500 with metric 2 shows "1".
			if(GlobalBuffers.MinimumFileSize > -1)
			{
				onlyIncludeFileGreaterThanRadiobutton.Checked = true;

				if(GlobalBuffers.MinimumFileSizeMetric == 1)
					greaterThanBox.Text = GlobalBuffers.MinimumFileSize.ToString();
				if(GlobalBuffers.MinimumFileSizeMetric == 2)
					greaterThanBox.Text = (GlobalBuffers.MinimumFileSize / 1024).ToString();
				if(GlobalBuffers.MinimumFileSizeMetric == 3)
					greaterThanBox.Text = (GlobalBuffers.MinimumFileSize / 1024 / 1024).ToString();
				if(GlobalBuffers.MinimumFileSizeMetric == 4)
					greaterThanBox.Text = (GlobalBuffers.MinimumFileSize / 1024 / 1024 / 1024).ToString();
				if(GlobalBuffers.MinimumFileSizeMetric == 5)
					greaterThanBox.Text = (GlobalBuffers.MinimumFileSize / 1024 / 1024 / 1024 / 1024).ToString();

				// The metric code minus one gives the combo index, because the designer lists the
				// items as bytes, KB, MB, GB, TB.
				greaterThanCombo.SelectedIndex = GlobalBuffers.MinimumFileSizeMetric - 1;

				// The maximum is restored only inside the minimum branch, because okButton_Click
				// sets a maximum only while the minimum filter is on.
				if(GlobalBuffers.MaximumFileSize != -1)
				{
					butNoMoreThanCheckbox.Checked = true;

					if(GlobalBuffers.MaximumFileSizeMetric == 1)
						butNoMoreThanBox.Text = GlobalBuffers.MaximumFileSize.ToString();
					if(GlobalBuffers.MaximumFileSizeMetric == 2)
						butNoMoreThanBox.Text = (GlobalBuffers.MaximumFileSize / 1024).ToString();
					if(GlobalBuffers.MaximumFileSizeMetric == 3)
						butNoMoreThanBox.Text = (GlobalBuffers.MaximumFileSize / 1024 / 1024).ToString();
					if(GlobalBuffers.MaximumFileSizeMetric == 4)
						butNoMoreThanBox.Text = (GlobalBuffers.MaximumFileSize / 1024 / 1024 / 1024).ToString();
					if(GlobalBuffers.MaximumFileSizeMetric == 5)
						butNoMoreThanBox.Text = (GlobalBuffers.MaximumFileSize / 1024 / 1024 / 1024 / 1024).ToString();

					butNoMoreThanCombo.SelectedIndex = GlobalBuffers.MaximumFileSizeMetric - 1;
				}
			}

			// A search_mode of "cbf" selects filename comparison and enables its three
			// sub-options; any other returned value selects actual-data comparison.
			if(INIReader.ReadSettings(Application.StartupPath + @"\options.ini", "search_mode") == "cbf")
			{
				compareByFilenameRadiobutton.Checked = true;
				compareByExtensionCheckbox.Enabled = true;
				compareByDateModifiedCheckbox.Enabled = true;
				compareBySizeCheckbox.Enabled = true;
			}
			else
			{
				// Checking this radio fires compareByActualDataRadiobutton_CheckedChanged, which
				// disables the three sub-option checkboxes.
				compareByActualDataRadiobutton.Checked = true;
				compareByFilenameRadiobutton.Checked = false;
			}

			// Each flag is ticked only when its key reads "1"; a flag can be ticked while
			// disabled, and okButton_Click still saves its checked state.
			if(INIReader.ReadSettings(Application.StartupPath + @"\options.ini", "check_extension") == "1")
				compareByExtensionCheckbox.Checked = true;
			if(INIReader.ReadSettings(Application.StartupPath + @"\options.ini", "check_file_size") == "1")
				compareBySizeCheckbox.Checked = true;
			if(INIReader.ReadSettings(Application.StartupPath + @"\options.ini", "check_date_time") == "1")
				compareByDateModifiedCheckbox.Checked = true;
		}

		/// <summary>
		/// Steps run in a fixed order: the text is cleaned, the sizes are converted, GlobalBuffers
		/// is updated, the values are written to the INI file, and then the main form reloads its
		/// settings.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			long minFilesize = -1;
			long maxFilesize = -1;

			// Everything from the first "." onward is dropped and written back to the box, so
			// "2.75" becomes "2" before parsing.
			if(greaterThanBox.Text.Contains("."))
			{
				greaterThanBox.Text = greaterThanBox.Text.Substring(0, greaterThanBox.Text.IndexOf("."));
			}

			// An empty box, or text that is not a number, becomes "0" so Convert never throws.
			double number;
			if(!double.TryParse(greaterThanBox.Text, out number))
			{
				greaterThanBox.Text = "0";
			}

			if(butNoMoreThanBox.Text.Contains("."))
			{
				butNoMoreThanBox.Text = butNoMoreThanBox.Text.Substring(0, butNoMoreThanBox.Text.IndexOf("."));
			}

			if(!double.TryParse(butNoMoreThanBox.Text, out number))
			{
				butNoMoreThanBox.Text = "0";
			}

			// The selected unit sets both the multiplier and the metric code kept for reloading.
			// For example, "3" with "MB" is cast to long 3 and then multiplied to 3,145,728 bytes,
			// with metric 3. The metric is written to GlobalBuffers at once, before OK finishes.
			if(onlyIncludeFileGreaterThanRadiobutton.Checked)
			{
				// Min file size stuff
				if((string)greaterThanCombo.Items[greaterThanCombo.SelectedIndex] == "bytes")
				{
					minFilesize = (long)System.Convert.ToDouble(greaterThanBox.Text);
					GlobalBuffers.MinimumFileSizeMetric = 1;
				}
				if((string)greaterThanCombo.Items[greaterThanCombo.SelectedIndex] == "KB")
				{
					minFilesize = (long)System.Convert.ToDouble(greaterThanBox.Text) * 1024;
					GlobalBuffers.MinimumFileSizeMetric = 2;
				}
				if((string)greaterThanCombo.Items[greaterThanCombo.SelectedIndex] == "MB")
				{
					minFilesize = (long)System.Convert.ToDouble(greaterThanBox.Text) * 1024 * 1024;
					GlobalBuffers.MinimumFileSizeMetric = 3;
				}
				if((string)greaterThanCombo.Items[greaterThanCombo.SelectedIndex] == "GB")
				{
					minFilesize = (long)System.Convert.ToDouble(greaterThanBox.Text) * 1024 * 1024 * 1024;
					GlobalBuffers.MinimumFileSizeMetric = 4;
				}
				if((string)greaterThanCombo.Items[greaterThanCombo.SelectedIndex] == "TB")
				{
					minFilesize = (long)System.Convert.ToDouble(greaterThanBox.Text) * 1024 * 1024 * 1024 * 1024;
					GlobalBuffers.MinimumFileSizeMetric = 5;
				}

				// Max file size stuff
				if(!butNoMoreThanCheckbox.Checked)
				{
					maxFilesize = -1;
				}
				else
				{
					if((string)butNoMoreThanCombo.Items[butNoMoreThanCombo.SelectedIndex] == "bytes")
					{
						maxFilesize = (long)System.Convert.ToDouble(butNoMoreThanBox.Text);
						GlobalBuffers.MaximumFileSizeMetric = 1;
					}
					else if((string)butNoMoreThanCombo.Items[butNoMoreThanCombo.SelectedIndex] == "KB")
					{
						maxFilesize = (long)System.Convert.ToDouble(butNoMoreThanBox.Text) * 1024;
						GlobalBuffers.MaximumFileSizeMetric = 2;
					}
					else if((string)butNoMoreThanCombo.Items[butNoMoreThanCombo.SelectedIndex] == "MB")
					{
						maxFilesize = (long)System.Convert.ToDouble(butNoMoreThanBox.Text) * 1024 * 1024;
						GlobalBuffers.MaximumFileSizeMetric = 3;
					}
					else if((string)butNoMoreThanCombo.Items[butNoMoreThanCombo.SelectedIndex] == "GB")
					{
						maxFilesize = (long)System.Convert.ToDouble(butNoMoreThanBox.Text) * 1024 * 1024 * 1024;
						GlobalBuffers.MaximumFileSizeMetric = 4;
					}
					else if((string)butNoMoreThanCombo.Items[butNoMoreThanCombo.SelectedIndex] == "TB")
					{
						maxFilesize = (long)System.Convert.ToDouble(butNoMoreThanBox.Text) * 1024 * 1024 * 1024 * 1024;
						GlobalBuffers.MaximumFileSizeMetric = 5;
					}
				}
			}
			else
			{
				// "Include all files" sets both bounds to -1 and leaves both metric codes
				// unchanged.
				minFilesize = -1;
				maxFilesize = -1;
			}

            // These must be assigned before the INI writes below, because minimum_size and
            // maximum_size are read back from GlobalBuffers.
            GlobalBuffers.MaximumFileSize = maxFilesize;
            GlobalBuffers.MinimumFileSize = minFilesize;
            GlobalBuffers.main_form.filelist_mode = false;

			// Write Options
			if(compareByFilenameRadiobutton.Checked)
				INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "search_mode", "cbf");
			// The two comparison radios share a group, so one of the "cbf" or "cbad" writes runs.
			if(compareByActualDataRadiobutton.Checked)
				INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "search_mode", "cbad");

			if(compareByExtensionCheckbox.Checked)
				INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "check_extension", "1");
			else
				INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "check_extension", "0");
			if(compareBySizeCheckbox.Checked)
				INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "check_file_size", "1");
			else
				INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "check_file_size", "0");
			if(compareByDateModifiedCheckbox.Checked)
				INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "check_date_time", "1");
			else
				INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "check_date_time", "0");

			if(compareByActualDataRadiobutton.Checked)
				INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "search_mode", "cbad");

			// Sizes are saved as byte counts, with -1 for none, along with their metric codes, so
			// ScanOptions_Load can show them again in the unit the user chose.
			INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "minimum_size", GlobalBuffers.MinimumFileSize.ToString());
			INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "maximum_size", GlobalBuffers.MaximumFileSize.ToString());
			INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "minimum_size_metric", GlobalBuffers.MinimumFileSizeMetric.ToString());
			INIWriter.WriteSettings(Application.StartupPath + @"\options.ini", "maximum_size_metric", GlobalBuffers.MaximumFileSizeMetric.ToString());

			string[] list_buffer;
			// The listbox items are copied into a string array for WritePluralSettings; "include
			// all" saves an empty array under "inclusions".
			if(includeJustRadiobutton.Checked)
			{
				list_buffer = new string[fileTypeListbox.Items.Count];
				if(fileTypeListbox.Items.Count > 0)
				{
					for(int x=0; x < fileTypeListbox.Items.Count; x++)
						list_buffer[x] = (string)fileTypeListbox.Items[x];
				}

				INIWriter.WritePluralSettings(Application.StartupPath + @"\options.ini", "inclusions", list_buffer);
			}
			else
			{
				list_buffer = new string[0];
				INIWriter.WritePluralSettings(Application.StartupPath + @"\options.ini", "inclusions", list_buffer);
			}

			// LoadSettings runs only after every value above has been written, and the dialog
			// closes afterwards.
			GlobalBuffers.main_form.LoadSettings();
			this.Close();
		}

		/// <summary>
		/// Enables the minimum-size inputs and the maximum checkbox; the maximum box and its combo
		/// stay under the control of butNoMoreThanCheckbox_CheckedChanged.
		/// </summary>
		private void onlyIncludeFileGreaterThanRadiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			greaterThanBox.Enabled = true;
			greaterThanCombo.Enabled = true;
			butNoMoreThanCheckbox.Enabled = true;
			greaterThanBox.Focus();
		}

		/// <summary>
		/// Disables every size input, including the maximum pair, whatever state its checkbox is
		/// in.
		/// </summary>
		private void includeAllFilesRadiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			greaterThanBox.Enabled = false;
			butNoMoreThanBox.Enabled = false;
			greaterThanCombo.Enabled = false;
			butNoMoreThanCombo.Enabled = false;
			butNoMoreThanCheckbox.Enabled = false;
		}

		/// <summary>
		/// The extension, date and size sub-options apply only to filename comparison, so they are
		/// enabled here.
		/// </summary>
		private void compareByFilenameRadiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			compareByExtensionCheckbox.Enabled = true;
			compareByDateModifiedCheckbox.Enabled = true;
			compareBySizeCheckbox.Enabled = true;
		}

		/// <summary>
		/// Data comparison leaves the sub-options disabled; their checked state is kept and still
		/// saved.
		/// </summary>
		private void compareByActualDataRadiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			compareByExtensionCheckbox.Enabled = false;
			compareByDateModifiedCheckbox.Enabled = false;
			compareBySizeCheckbox.Enabled = false;
		}

		/// <summary>
		/// Locks the list controls while all filetypes are included; Remove Selected stays enabled.
		/// </summary>
		private void includeAllRadiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			fileTypeListbox.Enabled = false;
			fileTypeAddButton.Enabled = false;
			fileTypeTextbox.Enabled = false;
		}

		private void includeJustRadiobutton_CheckedChanged(object sender, System.EventArgs e)
		{
			fileTypeListbox.Enabled = true;
			fileTypeAddButton.Enabled = true;
			fileTypeTextbox.Enabled = true;
			fileTypeTextbox.Focus();
		}

		/// <summary>
		/// Empty text only refocuses the box. Otherwise every "*" is removed, so "*.mp3" is stored
		/// as ".mp3". The same entry can be added more than once.
		/// </summary>
		private void fileTypeAddButton_Click(object sender, System.EventArgs e)
		{
			if(fileTypeTextbox.Text=="")
				fileTypeTextbox.Focus();
			else
			{
				fileTypeTextbox.Text = fileTypeTextbox.Text.Replace("*","");
				fileTypeListbox.Items.Add(fileTypeTextbox.Text);
				fileTypeTextbox.Text = "";
				fileTypeTextbox.Focus();
			}
		}

		/// <summary>
		/// After a removal, the same index stays selected, which lands on the next item. If the
		/// last item was removed, the new last item is selected instead: removing index 2 of 3
		/// leaves Count 2, so index 1 is selected. An emptied list gets -1.
		/// </summary>
		private void removeSelectedButton_Click(object sender, System.EventArgs e)
		{
			int selected_index = fileTypeListbox.SelectedIndex;
			if(fileTypeListbox.SelectedItems.Count > 0)
			{
				fileTypeListbox.Items.RemoveAt(selected_index);
				if(fileTypeListbox.Items.Count > 0 && selected_index != fileTypeListbox.Items.Count)
					fileTypeListbox.SelectedIndex = selected_index;
				else
					fileTypeListbox.SelectedIndex = fileTypeListbox.Items.Count - 1;
			}
		}

		/// <summary>
		/// The maximum box and its unit combo follow the checkbox, and the box gets focus when the
		/// checkbox is ticked.
		/// </summary>
		private void butNoMoreThanCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(butNoMoreThanCheckbox.Checked)
			{
				butNoMoreThanBox.Enabled = true;
				butNoMoreThanCombo.Enabled = true;
				butNoMoreThanBox.Focus();
			}
			else
			{
				butNoMoreThanBox.Enabled = false;
				butNoMoreThanCombo.Enabled = false;
			}
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose call, while
			// base.Dispose always runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.butNoMoreThanCheckbox = new System.Windows.Forms.CheckBox();
			this.butNoMoreThanCombo = new System.Windows.Forms.ComboBox();
			this.butNoMoreThanBox = new System.Windows.Forms.TextBox();
			this.greaterThanCombo = new System.Windows.Forms.ComboBox();
			this.greaterThanBox = new System.Windows.Forms.TextBox();
			this.onlyIncludeFileGreaterThanRadiobutton = new System.Windows.Forms.RadioButton();
			this.includeAllFilesRadiobutton = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.removeSelectedButton = new System.Windows.Forms.Button();
			this.fileTypeAddButton = new System.Windows.Forms.Button();
			this.includeAllRadiobutton = new System.Windows.Forms.RadioButton();
			this.fileTypeTextbox = new System.Windows.Forms.TextBox();
			this.includeJustRadiobutton = new System.Windows.Forms.RadioButton();
			this.fileTypeListbox = new System.Windows.Forms.ListBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.compareByExtensionCheckbox = new System.Windows.Forms.CheckBox();
			this.compareByActualDataRadiobutton = new System.Windows.Forms.RadioButton();
			this.compareByDateModifiedCheckbox = new System.Windows.Forms.CheckBox();
			this.compareBySizeCheckbox = new System.Windows.Forms.CheckBox();
			this.compareByFilenameRadiobutton = new System.Windows.Forms.RadioButton();
			this.okButton = new System.Windows.Forms.Button();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.butNoMoreThanCheckbox);
			this.groupBox4.Controls.Add(this.butNoMoreThanCombo);
			this.groupBox4.Controls.Add(this.butNoMoreThanBox);
			this.groupBox4.Controls.Add(this.greaterThanCombo);
			this.groupBox4.Controls.Add(this.greaterThanBox);
			this.groupBox4.Controls.Add(this.onlyIncludeFileGreaterThanRadiobutton);
			this.groupBox4.Controls.Add(this.includeAllFilesRadiobutton);
			this.groupBox4.Location = new System.Drawing.Point(12, 129);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(123, 164);
			this.groupBox4.TabIndex = 8;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Filesize Inclusions";
			// 
			// butNoMoreThanCheckbox
			// 
			this.butNoMoreThanCheckbox.AutoSize = true;
			this.butNoMoreThanCheckbox.Enabled = false;
			this.butNoMoreThanCheckbox.Location = new System.Drawing.Point(7, 106);
			this.butNoMoreThanCheckbox.Name = "butNoMoreThanCheckbox";
			this.butNoMoreThanCheckbox.Size = new System.Drawing.Size(109, 17);
			this.butNoMoreThanCheckbox.TabIndex = 15;
			this.butNoMoreThanCheckbox.Text = "but no more than:";
			this.butNoMoreThanCheckbox.UseVisualStyleBackColor = true;
			this.butNoMoreThanCheckbox.CheckedChanged += new System.EventHandler(this.butNoMoreThanCheckbox_CheckedChanged);
			// 
			// butNoMoreThanCombo
			// 
			this.butNoMoreThanCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.butNoMoreThanCombo.Enabled = false;
			this.butNoMoreThanCombo.FormattingEnabled = true;
			this.butNoMoreThanCombo.Items.AddRange(new object[] {
            "bytes",
            "KB",
            "MB",
            "GB",
            "TB"});
			this.butNoMoreThanCombo.Location = new System.Drawing.Point(50, 127);
			this.butNoMoreThanCombo.Name = "butNoMoreThanCombo";
			this.butNoMoreThanCombo.Size = new System.Drawing.Size(62, 21);
			this.butNoMoreThanCombo.TabIndex = 14;
			// 
			// butNoMoreThanBox
			// 
			this.butNoMoreThanBox.Enabled = false;
			this.butNoMoreThanBox.Location = new System.Drawing.Point(6, 127);
			this.butNoMoreThanBox.Name = "butNoMoreThanBox";
			this.butNoMoreThanBox.Size = new System.Drawing.Size(42, 20);
			this.butNoMoreThanBox.TabIndex = 13;
			// 
			// greaterThanCombo
			// 
			this.greaterThanCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.greaterThanCombo.Enabled = false;
			this.greaterThanCombo.FormattingEnabled = true;
			this.greaterThanCombo.Items.AddRange(new object[] {
            "bytes",
            "KB",
            "MB",
            "GB",
            "TB"});
			this.greaterThanCombo.Location = new System.Drawing.Point(50, 80);
			this.greaterThanCombo.Name = "greaterThanCombo";
			this.greaterThanCombo.Size = new System.Drawing.Size(62, 21);
			this.greaterThanCombo.TabIndex = 12;
			// 
			// greaterThanBox
			// 
			this.greaterThanBox.Enabled = false;
			this.greaterThanBox.Location = new System.Drawing.Point(6, 80);
			this.greaterThanBox.Name = "greaterThanBox";
			this.greaterThanBox.Size = new System.Drawing.Size(42, 20);
			this.greaterThanBox.TabIndex = 11;
			// 
			// onlyIncludeFileGreaterThanRadiobutton
			// 
			this.onlyIncludeFileGreaterThanRadiobutton.Location = new System.Drawing.Point(6, 42);
			this.onlyIncludeFileGreaterThanRadiobutton.Name = "onlyIncludeFileGreaterThanRadiobutton";
			this.onlyIncludeFileGreaterThanRadiobutton.Size = new System.Drawing.Size(104, 32);
			this.onlyIncludeFileGreaterThanRadiobutton.TabIndex = 10;
			this.onlyIncludeFileGreaterThanRadiobutton.Text = "Only include files greater than:";
			this.onlyIncludeFileGreaterThanRadiobutton.UseVisualStyleBackColor = true;
			this.onlyIncludeFileGreaterThanRadiobutton.CheckedChanged += new System.EventHandler(this.onlyIncludeFileGreaterThanRadiobutton_CheckedChanged);
			// 
			// includeAllFilesRadiobutton
			// 
			this.includeAllFilesRadiobutton.AutoSize = true;
			this.includeAllFilesRadiobutton.Checked = true;
			this.includeAllFilesRadiobutton.Location = new System.Drawing.Point(6, 19);
			this.includeAllFilesRadiobutton.Name = "includeAllFilesRadiobutton";
			this.includeAllFilesRadiobutton.Size = new System.Drawing.Size(94, 17);
			this.includeAllFilesRadiobutton.TabIndex = 9;
			this.includeAllFilesRadiobutton.TabStop = true;
			this.includeAllFilesRadiobutton.Text = "Include all files";
			this.includeAllFilesRadiobutton.UseVisualStyleBackColor = true;
			this.includeAllFilesRadiobutton.CheckedChanged += new System.EventHandler(this.includeAllFilesRadiobutton_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.removeSelectedButton);
			this.groupBox3.Controls.Add(this.fileTypeAddButton);
			this.groupBox3.Controls.Add(this.includeAllRadiobutton);
			this.groupBox3.Controls.Add(this.fileTypeTextbox);
			this.groupBox3.Controls.Add(this.includeJustRadiobutton);
			this.groupBox3.Controls.Add(this.fileTypeListbox);
			this.groupBox3.Location = new System.Drawing.Point(141, 129);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(182, 201);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Filetype Inclusions";
			// 
			// removeSelectedButton
			// 
			this.removeSelectedButton.Location = new System.Drawing.Point(109, 89);
			this.removeSelectedButton.Name = "removeSelectedButton";
			this.removeSelectedButton.Size = new System.Drawing.Size(67, 37);
			this.removeSelectedButton.TabIndex = 20;
			this.removeSelectedButton.Text = "Remove Selected";
			this.removeSelectedButton.UseVisualStyleBackColor = true;
			this.removeSelectedButton.Click += new System.EventHandler(this.removeSelectedButton_Click);
			// 
			// fileTypeAddButton
			// 
			this.fileTypeAddButton.Enabled = false;
			this.fileTypeAddButton.Location = new System.Drawing.Point(51, 173);
			this.fileTypeAddButton.Name = "fileTypeAddButton";
			this.fileTypeAddButton.Size = new System.Drawing.Size(63, 23);
			this.fileTypeAddButton.TabIndex = 19;
			this.fileTypeAddButton.Text = "&Add";
			this.fileTypeAddButton.UseVisualStyleBackColor = true;
			this.fileTypeAddButton.Click += new System.EventHandler(this.fileTypeAddButton_Click);
			// 
			// includeAllRadiobutton
			// 
			this.includeAllRadiobutton.Checked = true;
			this.includeAllRadiobutton.Location = new System.Drawing.Point(6, 18);
			this.includeAllRadiobutton.Name = "includeAllRadiobutton";
			this.includeAllRadiobutton.Size = new System.Drawing.Size(104, 37);
			this.includeAllRadiobutton.TabIndex = 15;
			this.includeAllRadiobutton.TabStop = true;
			this.includeAllRadiobutton.Text = "Include all filetypes";
			this.includeAllRadiobutton.UseVisualStyleBackColor = true;
			this.includeAllRadiobutton.CheckedChanged += new System.EventHandler(this.includeAllRadiobutton_CheckedChanged);
			// 
			// fileTypeTextbox
			// 
			this.fileTypeTextbox.Enabled = false;
			this.fileTypeTextbox.Location = new System.Drawing.Point(6, 175);
			this.fileTypeTextbox.Name = "fileTypeTextbox";
			this.fileTypeTextbox.Size = new System.Drawing.Size(39, 20);
			this.fileTypeTextbox.TabIndex = 18;
			// 
			// includeJustRadiobutton
			// 
			this.includeJustRadiobutton.Location = new System.Drawing.Point(6, 52);
			this.includeJustRadiobutton.Name = "includeJustRadiobutton";
			this.includeJustRadiobutton.Size = new System.Drawing.Size(97, 37);
			this.includeJustRadiobutton.TabIndex = 16;
			this.includeJustRadiobutton.Text = "Include just these filetypes:";
			this.includeJustRadiobutton.UseVisualStyleBackColor = true;
			this.includeJustRadiobutton.CheckedChanged += new System.EventHandler(this.includeJustRadiobutton_CheckedChanged);
			// 
			// fileTypeListbox
			// 
			this.fileTypeListbox.Enabled = false;
			this.fileTypeListbox.FormattingEnabled = true;
			this.fileTypeListbox.Location = new System.Drawing.Point(6, 89);
			this.fileTypeListbox.Name = "fileTypeListbox";
			this.fileTypeListbox.Size = new System.Drawing.Size(97, 82);
			this.fileTypeListbox.TabIndex = 17;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.compareByExtensionCheckbox);
			this.groupBox2.Controls.Add(this.compareByActualDataRadiobutton);
			this.groupBox2.Controls.Add(this.compareByDateModifiedCheckbox);
			this.groupBox2.Controls.Add(this.compareBySizeCheckbox);
			this.groupBox2.Controls.Add(this.compareByFilenameRadiobutton);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(265, 107);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "How to Compare";
			// 
			// compareByExtensionCheckbox
			// 
			this.compareByExtensionCheckbox.AutoSize = true;
			this.compareByExtensionCheckbox.Enabled = false;
			this.compareByExtensionCheckbox.Location = new System.Drawing.Point(26, 38);
			this.compareByExtensionCheckbox.Name = "compareByExtensionCheckbox";
			this.compareByExtensionCheckbox.Size = new System.Drawing.Size(130, 17);
			this.compareByExtensionCheckbox.TabIndex = 17;
			this.compareByExtensionCheckbox.Text = "Compare by extension";
			this.compareByExtensionCheckbox.UseVisualStyleBackColor = true;
			// 
			// compareByActualDataRadiobutton
			// 
			this.compareByActualDataRadiobutton.AutoSize = true;
			this.compareByActualDataRadiobutton.Location = new System.Drawing.Point(6, 81);
			this.compareByActualDataRadiobutton.Name = "compareByActualDataRadiobutton";
			this.compareByActualDataRadiobutton.Size = new System.Drawing.Size(176, 17);
			this.compareByActualDataRadiobutton.TabIndex = 16;
			this.compareByActualDataRadiobutton.TabStop = true;
			this.compareByActualDataRadiobutton.Text = "Compare by actual data (slower)";
			this.compareByActualDataRadiobutton.UseVisualStyleBackColor = true;
			this.compareByActualDataRadiobutton.CheckedChanged += new System.EventHandler(this.compareByActualDataRadiobutton_CheckedChanged);
			// 
			// compareByDateModifiedCheckbox
			// 
			this.compareByDateModifiedCheckbox.AutoSize = true;
			this.compareByDateModifiedCheckbox.Enabled = false;
			this.compareByDateModifiedCheckbox.Location = new System.Drawing.Point(26, 61);
			this.compareByDateModifiedCheckbox.Name = "compareByDateModifiedCheckbox";
			this.compareByDateModifiedCheckbox.Size = new System.Drawing.Size(148, 17);
			this.compareByDateModifiedCheckbox.TabIndex = 15;
			this.compareByDateModifiedCheckbox.Text = "Compare by date modified";
			this.compareByDateModifiedCheckbox.UseVisualStyleBackColor = true;
			// 
			// compareBySizeCheckbox
			// 
			this.compareBySizeCheckbox.AutoSize = true;
			this.compareBySizeCheckbox.Enabled = false;
			this.compareBySizeCheckbox.Location = new System.Drawing.Point(162, 38);
			this.compareBySizeCheckbox.Name = "compareBySizeCheckbox";
			this.compareBySizeCheckbox.Size = new System.Drawing.Size(103, 17);
			this.compareBySizeCheckbox.TabIndex = 14;
			this.compareBySizeCheckbox.Text = "Compare by size";
			this.compareBySizeCheckbox.UseVisualStyleBackColor = true;
			// 
			// compareByFilenameRadiobutton
			// 
			this.compareByFilenameRadiobutton.AutoSize = true;
			this.compareByFilenameRadiobutton.Checked = true;
			this.compareByFilenameRadiobutton.Location = new System.Drawing.Point(6, 19);
			this.compareByFilenameRadiobutton.Name = "compareByFilenameRadiobutton";
			this.compareByFilenameRadiobutton.Size = new System.Drawing.Size(123, 17);
			this.compareByFilenameRadiobutton.TabIndex = 13;
			this.compareByFilenameRadiobutton.TabStop = true;
			this.compareByFilenameRadiobutton.Text = "Compare by filename";
			this.compareByFilenameRadiobutton.UseVisualStyleBackColor = true;
			this.compareByFilenameRadiobutton.CheckedChanged += new System.EventHandler(this.compareByFilenameRadiobutton_CheckedChanged);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(227, 336);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(96, 24);
			this.okButton.TabIndex = 9;
			this.okButton.Text = "&OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// ScanOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(337, 367);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScanOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Scan Options";
			this.Load += new System.EventHandler(this.ScanOptions_Load);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
