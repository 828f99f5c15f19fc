/*
 * Edits one schedule kept in a DataRow through a fixed dialog. The constructor loads a Schedule
 * object from the row, fills the combo lists from settings and copies the object into the
 * controls. OK copies the controls back into the object, puts the row's own last-run time back and
 * stores the object into the row. If that fails, the error is shown and the form's result is
 * reset. The CheckedChanged handlers show the matching frequency group and enable only the inputs
 * that belong to the chosen option. A hidden test button shows the next run date worked out from
 * whatever the controls hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EASYnc_Lite
{
	public class frmSchedule : System.Windows.Forms.Form
	{
		/// <summary>
		/// Passed in by the caller and kept for the life of the dialog. It is read when the dialog
		/// is built and again by ReadDataFromSource, and it is written only by WriteDataToSource.
		/// </summary>
		private System.Data.DataRow scheduleRow=null;
		private System.Windows.Forms.GroupBox groupBoxOccurs;
		private System.Windows.Forms.GroupBox groupDaily;
		private System.Windows.Forms.GroupBox groupWeekly;
		private System.Windows.Forms.GroupBox groupMonthly;
		private System.Windows.Forms.Label labelWeeklyEveryS;
		private System.Windows.Forms.NumericUpDown numericUpDownWeeklyEvery;
		private System.Windows.Forms.Label labelWeeklyEvery;
		private System.Windows.Forms.CheckBox checkBoxMon;
		private System.Windows.Forms.CheckBox checkBoxTue;
		private System.Windows.Forms.CheckBox checkBoxWe;
		private System.Windows.Forms.CheckBox checkBoxThur;
		private System.Windows.Forms.CheckBox checkBoxFri;
		private System.Windows.Forms.CheckBox checkBoxSun;
		private System.Windows.Forms.CheckBox checkBoxSat;
		private System.Windows.Forms.Label labelDayEvery;
		private System.Windows.Forms.NumericUpDown numericUpDownDay;
		private System.Windows.Forms.RadioButton radioButtonDay;
		private System.Windows.Forms.NumericUpDown numericUpDownEvery;
		private System.Windows.Forms.Label labelMnMonth;
		private System.Windows.Forms.RadioButton radioButtonThe;
		private System.Windows.Forms.ComboBox comboBoxThe;
		private System.Windows.Forms.ComboBox comboBoxTheM;
		private System.Windows.Forms.Label labelMonth;
		private System.Windows.Forms.NumericUpDown numericUpDownEverMonth;
		private System.Windows.Forms.Label labelEver;
		private System.Windows.Forms.GroupBox groupBoxFreq;
		private System.Windows.Forms.RadioButton radioButtonOcuursAt;
		private System.Windows.Forms.DateTimePicker dateTimePickerOccurs;
		private System.Windows.Forms.RadioButton radioButtonOccursEvery;
		private System.Windows.Forms.NumericUpDown numericUpDownOccursEveryDay;
		private System.Windows.Forms.ComboBox comboBoxOccursEveryM;
		private System.Windows.Forms.Label labelStarting;
		private System.Windows.Forms.DateTimePicker dateTimePickerStarting;
		private System.Windows.Forms.DateTimePicker dateTimePickerEnding;
		private System.Windows.Forms.Label labelEnding;
		private System.Windows.Forms.GroupBox groupBoxDuration;
		private System.Windows.Forms.Label label1StartDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
		private System.Windows.Forms.RadioButton radioButtonEndDate;
		private System.Windows.Forms.RadioButton radioButtonNoEndDate;
		private System.Windows.Forms.RadioButton radioDaily;
		private System.Windows.Forms.RadioButton radioWeekly;
		private System.Windows.Forms.RadioButton radioMonthly;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxDesc;
		private System.Windows.Forms.TextBox textBoxDesc;
		private System.Windows.Forms.Label labelDailyEveryS;
		private System.Windows.Forms.NumericUpDown numericUpDownDailyEvery;
		private System.Windows.Forms.Label labelDailyEvery;
		private System.Windows.Forms.Button buttonTest;
		private System.Windows.Forms.LinkLabel linkLabel1;

		System.ComponentModel.Container components=null;

		/// <summary>
		/// The object the controls are synced with. While the dialog is open its last-run time is
		/// not the row's value.
		/// </summary>
		Schedule objectSchedule=new Schedule();

        public frmSchedule(System.Data.DataRow scheduleRow)
        {
            // This must come first because every later line, including the combo fills, uses
            // controls it creates.
            InitializeComponent();

            this.scheduleRow = scheduleRow;
            objectSchedule.RestoreObject(scheduleRow);

            // The lists are filled here rather than in the designer code, and they must be filled
            // before ReadDataFromObject. Setting SelectedIndex on an empty ComboBox to anything
            // but -1 throws ArgumentOutOfRangeException.
            this.comboBoxOccursEveryM.Items.AddRange(new object[] {
            Properties.Settings.Default.frmSchedule_ItemHours,
            Properties.Settings.Default.frmSchedule_ItemMinutes});

            // There are five entries, so the MonthlyWeek values 0 to 4 map to 1st to 4th and then
            // Last at index 4.
            this.comboBoxThe.Items.AddRange(new object[] {
            Properties.Settings.Default.frmSchedule_Item1st,
            Properties.Settings.Default.frmSchedule_Item2nd,
            Properties.Settings.Default.frmSchedule_Item3rd,
            Properties.Settings.Default.frmSchedule_Item4th,
            Properties.Settings.Default.frmSchedule_ItemLast});
            this.comboBoxTheM.Items.AddRange(new object[] {
            Properties.Settings.Default.frmSchedule_ItemSunday,
            Properties.Settings.Default.frmSchedule_ItemMonday,
            Properties.Settings.Default.frmSchedule_ItemTuesday,
            Properties.Settings.Default.frmSchedule_ItemWednesday,
            Properties.Settings.Default.frmSchedule_ItemThirsday,
            Properties.Settings.Default.frmSchedule_ItemFriday,
            Properties.Settings.Default.frmSchedule_ItemSaturday});

            ReadDataFromObject();
        }

        public void ReadDataFromObject()
        {
            // Before any control is filled, the last-run time is pushed one year before the start
            // date. This makes a test run through GetNextExecuteDate treat the schedule as never
            // having fired within its duration. Only the in-memory object changes; when OK stores
            // the schedule, the row's own last-run time goes back in first.
            objectSchedule.ScheduleLastDateTimeExecute = objectSchedule.DurationStartDate.AddYears(-1);

			textBoxDesc.Text=objectSchedule.ScheduleDesc;

			// Occurs takes 0, 1 or 2. Any other value leaves the designer default, radioDaily,
			// checked. Checking a radio raises CheckedChanged, and that handler makes the matching
			// group visible.
			switch(objectSchedule.Occurs)
            {
                case 0: radioDaily.Checked = true; break;
                case 1: radioWeekly.Checked = true; break;
                case 2: radioMonthly.Checked = true; break;
            }

			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum and Maximum.
			// The designer sets neither, so a stored value outside 0 to 100 fails here.
			this.numericUpDownDailyEvery.Value=objectSchedule.DailyEvery;
			this.numericUpDownWeeklyEvery.Value=objectSchedule.WeeklyEvery;

			this.checkBoxMon.Checked=objectSchedule.WeeklyMon;
			this.checkBoxTue.Checked=objectSchedule.WeeklyTue;
			this.checkBoxWe.Checked=objectSchedule.WeeklyWe;
			this.checkBoxThur.Checked=objectSchedule.WeeklyThu;
			this.checkBoxFri.Checked=objectSchedule.WeeklyFri;
			this.checkBoxSat.Checked=objectSchedule.WeeklySat;
			this.checkBoxSun.Checked=objectSchedule.WeeklySan;

            // Only 0 and 1 are handled. Other values keep radioButtonThe, which the designer
            // checks by default.
            switch (objectSchedule.MonthlyType)
            {
                case 0: radioButtonDay.Checked = true; break;
                case 1: radioButtonThe.Checked = true; break;
            }

			this.numericUpDownDay.Value=objectSchedule.MonthlyDay;
			this.numericUpDownEvery.Value=objectSchedule.MonthlyEvery;
			// The stored index must be between -1 and 4, or the setter throws.
			this.comboBoxThe.SelectedIndex=objectSchedule.MonthlyWeek;
			// Index 0 is Sunday and index 6 is Saturday, following the constructor's list and the
			// DayOfWeek numbering that Schedule.GetNextExecuteDate reads.
			this.comboBoxTheM.SelectedIndex=objectSchedule.MonthlyDayWeek;
			this.numericUpDownEverMonth.Value=objectSchedule.MonthlyWeekEvery;

            switch(objectSchedule.DailyFreqType)
            {
                case 0: radioButtonOcuursAt.Checked = true; break;
                case 1: radioButtonOccursEvery.Checked = true; break;
            }

			// DateTimePicker.Value throws if the stored time lies outside the picker's MinDate and
			// MaxDate range.
			this.dateTimePickerOccurs.Value=objectSchedule.DailyFreqTime;
			this.numericUpDownOccursEveryDay.Value=objectSchedule.DailyFreqEvery;
			// The unit is stored one-based, so a stored 1 selects index 0 (hours) and a stored 2
			// selects index 1 (minutes). A stored 0 gives -1, which means no selection.
			this.comboBoxOccursEveryM.SelectedIndex=objectSchedule.DailyFreqEveryType-1;
			this.dateTimePickerStarting.Value=objectSchedule.DailyFreqStartTime;
			this.dateTimePickerEnding.Value=objectSchedule.DailyFreqEndTime;

			this.dateTimePickerStartDate.Value=objectSchedule.DurationStartDate;

            // 0 means an end date is used and 1 means none. The radio change also switches whether
            // the end-date picker is enabled.
            switch(objectSchedule.DurationEndType)
            {
                case 0: radioButtonEndDate.Checked=true; break;
                case 1: radioButtonNoEndDate.Checked=true; break;
            }

			this.dateTimePickerEndDate.Value=objectSchedule.DurationEndDate;
		}

		/// <summary>
		/// This is the inverse of ReadDataFromObject with the same codes. It never touches
		/// ScheduleLastDateTimeExecute, so the object keeps whatever value it had before.
		/// </summary>
		public void WriteDataToObject()
		{
			objectSchedule.ScheduleDesc=textBoxDesc.Text;

			// The radios share one group box, so at most one is checked. If none is checked,
			// Occurs keeps its earlier value.
			if(radioDaily.Checked==true) objectSchedule.Occurs=0;
            else if (radioWeekly.Checked == true) objectSchedule.Occurs = 1;
            else if (radioMonthly.Checked == true) objectSchedule.Occurs = 2;

			// The decimal-to-int cast loses nothing because DecimalPlaces is left at its default
			// of 0.
			objectSchedule.DailyEvery=(int)this.numericUpDownDailyEvery.Value;
			objectSchedule.WeeklyEvery=(int)this.numericUpDownWeeklyEvery.Value;

			objectSchedule.WeeklyMon=this.checkBoxMon.Checked;
			objectSchedule.WeeklyTue=this.checkBoxTue.Checked;
			objectSchedule.WeeklyWe=this.checkBoxWe.Checked;
			objectSchedule.WeeklyThu=this.checkBoxThur.Checked;
			objectSchedule.WeeklyFri=this.checkBoxFri.Checked;
			objectSchedule.WeeklySat=this.checkBoxSat.Checked;
			objectSchedule.WeeklySan=this.checkBoxSun.Checked;

            if (radioButtonDay.Checked == true) objectSchedule.MonthlyType = 0;
            else if (radioButtonThe.Checked == true) objectSchedule.MonthlyType = 1;

			objectSchedule.MonthlyDay=(int)this.numericUpDownDay.Value;
			objectSchedule.MonthlyEvery=(int)this.numericUpDownEvery.Value;
			// An empty selection passes through as -1.
			objectSchedule.MonthlyWeek=this.comboBoxThe.SelectedIndex;
			objectSchedule.MonthlyDayWeek=this.comboBoxTheM.SelectedIndex;
			objectSchedule.MonthlyWeekEvery=(int)this.numericUpDownEverMonth.Value;

            if (radioButtonOcuursAt.Checked == true) objectSchedule.DailyFreqType = 0;
            else if (radioButtonOccursEvery.Checked == true) objectSchedule.DailyFreqType = 1;

			objectSchedule.DailyFreqTime=this.dateTimePickerOccurs.Value;
			objectSchedule.DailyFreqEvery=(int)this.numericUpDownOccursEveryDay.Value;
			// Here the index is made one-based again. For example, Minutes at index 1 is stored as
			// 2, and no selection (-1) is stored as 0.
			objectSchedule.DailyFreqEveryType=this.comboBoxOccursEveryM.SelectedIndex+1;
			objectSchedule.DailyFreqStartTime=this.dateTimePickerStarting.Value;
			objectSchedule.DailyFreqEndTime=this.dateTimePickerEnding.Value;

			objectSchedule.DurationStartDate=this.dateTimePickerStartDate.Value;

            if(this.radioButtonEndDate.Checked==true) objectSchedule.DurationEndType=0;
            else if(this.radioButtonNoEndDate.Checked==true) objectSchedule.DurationEndType=1;

			objectSchedule.DurationEndDate=this.dateTimePickerEndDate.Value;
		}

		/// <summary>
		/// Drops any unsaved edits by reloading the object from the row and then refilling the
		/// controls.
		/// </summary>
		public void ReadDataFromSource()
		{
			objectSchedule.RestoreObject(scheduleRow);
			ReadDataFromObject();
		}

		public void WriteDataToSource()
		{
            // A failure while copying or storing is shown, and the dialog stays open, so the
            // caller never takes an unsaved schedule for a saved one.
            try
            {
                WriteDataToObject();
                // The cast throws InvalidCastException if the column holds DBNull, and that
                // exception ends up in the catch below.
                objectSchedule.ScheduleLastDateTimeExecute = (DateTime)scheduleRow["ScheduleLastDateTimeExecute"];
                objectSchedule.StoreObject(scheduleRow);
            }
            catch (Exception ex)
            {
                Utilities.ShowExceptionMessage(ex);
                // Button clicks set the form's DialogResult from buttonOk's OK before Click is
                // raised. Resetting it here, inside the handler, is what overrides that result.
                DialogResult = DialogResult.None;
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.buttonTest = new System.Windows.Forms.Button();
            this.groupBoxDesc = new System.Windows.Forms.GroupBox();
            this.textBoxDesc = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxDuration = new System.Windows.Forms.GroupBox();
            this.radioButtonNoEndDate = new System.Windows.Forms.RadioButton();
            this.radioButtonEndDate = new System.Windows.Forms.RadioButton();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.label1StartDate = new System.Windows.Forms.Label();
            this.groupBoxOccurs = new System.Windows.Forms.GroupBox();
            this.radioMonthly = new System.Windows.Forms.RadioButton();
            this.radioWeekly = new System.Windows.Forms.RadioButton();
            this.radioDaily = new System.Windows.Forms.RadioButton();
            this.groupBoxFreq = new System.Windows.Forms.GroupBox();
            this.dateTimePickerEnding = new System.Windows.Forms.DateTimePicker();
            this.labelEnding = new System.Windows.Forms.Label();
            this.dateTimePickerStarting = new System.Windows.Forms.DateTimePicker();
            this.labelStarting = new System.Windows.Forms.Label();
            this.comboBoxOccursEveryM = new System.Windows.Forms.ComboBox();
            this.numericUpDownOccursEveryDay = new System.Windows.Forms.NumericUpDown();
            this.radioButtonOccursEvery = new System.Windows.Forms.RadioButton();
            this.dateTimePickerOccurs = new System.Windows.Forms.DateTimePicker();
            this.radioButtonOcuursAt = new System.Windows.Forms.RadioButton();
            this.groupWeekly = new System.Windows.Forms.GroupBox();
            this.checkBoxSun = new System.Windows.Forms.CheckBox();
            this.checkBoxSat = new System.Windows.Forms.CheckBox();
            this.checkBoxFri = new System.Windows.Forms.CheckBox();
            this.checkBoxThur = new System.Windows.Forms.CheckBox();
            this.checkBoxWe = new System.Windows.Forms.CheckBox();
            this.checkBoxTue = new System.Windows.Forms.CheckBox();
            this.checkBoxMon = new System.Windows.Forms.CheckBox();
            this.labelWeeklyEveryS = new System.Windows.Forms.Label();
            this.labelWeeklyEvery = new System.Windows.Forms.Label();
            this.numericUpDownWeeklyEvery = new System.Windows.Forms.NumericUpDown();
            this.groupDaily = new System.Windows.Forms.GroupBox();
            this.labelDailyEveryS = new System.Windows.Forms.Label();
            this.numericUpDownDailyEvery = new System.Windows.Forms.NumericUpDown();
            this.labelDailyEvery = new System.Windows.Forms.Label();
            this.groupMonthly = new System.Windows.Forms.GroupBox();
            this.labelMonth = new System.Windows.Forms.Label();
            this.numericUpDownEverMonth = new System.Windows.Forms.NumericUpDown();
            this.labelEver = new System.Windows.Forms.Label();
            this.comboBoxTheM = new System.Windows.Forms.ComboBox();
            this.comboBoxThe = new System.Windows.Forms.ComboBox();
            this.radioButtonThe = new System.Windows.Forms.RadioButton();
            this.labelMnMonth = new System.Windows.Forms.Label();
            this.numericUpDownEvery = new System.Windows.Forms.NumericUpDown();
            this.radioButtonDay = new System.Windows.Forms.RadioButton();
            this.labelDayEvery = new System.Windows.Forms.Label();
            this.numericUpDownDay = new System.Windows.Forms.NumericUpDown();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBoxDesc.SuspendLayout();
            this.groupBoxDuration.SuspendLayout();
            this.groupBoxOccurs.SuspendLayout();
            this.groupBoxFreq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOccursEveryDay)).BeginInit();
            this.groupWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeeklyEvery)).BeginInit();
            this.groupDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDailyEvery)).BeginInit();
            this.groupMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEverMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEvery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonTest
            // 
            this.buttonTest.Location = new System.Drawing.Point(8, 411);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(96, 24);
            this.buttonTest.TabIndex = 10;
            this.buttonTest.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_buttonTest;
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Visible = false;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // groupBoxDesc
            // 
            this.groupBoxDesc.Controls.Add(this.textBoxDesc);
            this.groupBoxDesc.Location = new System.Drawing.Point(8, 317);
            this.groupBoxDesc.Name = "groupBoxDesc";
            this.groupBoxDesc.Size = new System.Drawing.Size(202, 88);
            this.groupBoxDesc.TabIndex = 9;
            this.groupBoxDesc.TabStop = false;
            this.groupBoxDesc.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_groupBoxDesc;
            this.groupBoxDesc.Visible = false;
            // 
            // textBoxDesc
            // 
            this.textBoxDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDesc.Location = new System.Drawing.Point(3, 16);
            this.textBoxDesc.Multiline = true;
            this.textBoxDesc.Name = "textBoxDesc";
            this.textBoxDesc.Size = new System.Drawing.Size(196, 69);
            this.textBoxDesc.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(462, 265);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 24);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = EASYnc_Lite.Properties.Settings.Default.string_Cancel;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(360, 265);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 24);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = EASYnc_Lite.Properties.Settings.Default.string_OK;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBoxDuration
            // 
            this.groupBoxDuration.Controls.Add(this.radioButtonNoEndDate);
            this.groupBoxDuration.Controls.Add(this.radioButtonEndDate);
            this.groupBoxDuration.Controls.Add(this.dateTimePickerEndDate);
            this.groupBoxDuration.Controls.Add(this.dateTimePickerStartDate);
            this.groupBoxDuration.Controls.Add(this.label1StartDate);
            this.groupBoxDuration.Location = new System.Drawing.Point(276, 118);
            this.groupBoxDuration.Name = "groupBoxDuration";
            this.groupBoxDuration.Size = new System.Drawing.Size(280, 141);
            this.groupBoxDuration.TabIndex = 6;
            this.groupBoxDuration.TabStop = false;
            this.groupBoxDuration.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_groupBoxDuration;
            // 
            // radioButtonNoEndDate
            // 
            this.radioButtonNoEndDate.Checked = true;
            this.radioButtonNoEndDate.Location = new System.Drawing.Point(16, 87);
            this.radioButtonNoEndDate.Name = "radioButtonNoEndDate";
            this.radioButtonNoEndDate.Size = new System.Drawing.Size(102, 24);
            this.radioButtonNoEndDate.TabIndex = 5;
            this.radioButtonNoEndDate.TabStop = true;
            this.radioButtonNoEndDate.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioButtonNoEndDate;
            this.radioButtonNoEndDate.CheckedChanged += new System.EventHandler(this.radioButtonNoEndDate_CheckedChanged);
            // 
            // radioButtonEndDate
            // 
            this.radioButtonEndDate.Location = new System.Drawing.Point(16, 57);
            this.radioButtonEndDate.Name = "radioButtonEndDate";
            this.radioButtonEndDate.Size = new System.Drawing.Size(102, 24);
            this.radioButtonEndDate.TabIndex = 4;
            this.radioButtonEndDate.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioButtonEndDate;
            this.radioButtonEndDate.CheckedChanged += new System.EventHandler(this.radioButtonEndDate_CheckedChanged);
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.Enabled = false;
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(128, 61);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(136, 20);
            this.dateTimePickerEndDate.TabIndex = 3;
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(128, 26);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(136, 20);
            this.dateTimePickerStartDate.TabIndex = 1;
            // 
            // label1StartDate
            // 
            this.label1StartDate.Location = new System.Drawing.Point(13, 26);
            this.label1StartDate.Name = "label1StartDate";
            this.label1StartDate.Size = new System.Drawing.Size(105, 23);
            this.label1StartDate.TabIndex = 0;
            this.label1StartDate.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_label1StartDate;
            this.label1StartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxOccurs
            // 
            this.groupBoxOccurs.Controls.Add(this.radioMonthly);
            this.groupBoxOccurs.Controls.Add(this.radioWeekly);
            this.groupBoxOccurs.Controls.Add(this.radioDaily);
            this.groupBoxOccurs.Location = new System.Drawing.Point(8, 8);
            this.groupBoxOccurs.Name = "groupBoxOccurs";
            this.groupBoxOccurs.Size = new System.Drawing.Size(163, 104);
            this.groupBoxOccurs.TabIndex = 0;
            this.groupBoxOccurs.TabStop = false;
            this.groupBoxOccurs.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_groupBoxOccurs;
            // 
            // radioMonthly
            // 
            this.radioMonthly.Location = new System.Drawing.Point(16, 72);
            this.radioMonthly.Name = "radioMonthly";
            this.radioMonthly.Size = new System.Drawing.Size(132, 24);
            this.radioMonthly.TabIndex = 2;
            this.radioMonthly.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioMounthly;
            this.radioMonthly.CheckedChanged += new System.EventHandler(this.radioMonthly_CheckedChanged);
            // 
            // radioWeekly
            // 
            this.radioWeekly.Location = new System.Drawing.Point(16, 42);
            this.radioWeekly.Name = "radioWeekly";
            this.radioWeekly.Size = new System.Drawing.Size(122, 24);
            this.radioWeekly.TabIndex = 1;
            this.radioWeekly.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioWeekly;
            this.radioWeekly.CheckedChanged += new System.EventHandler(this.radioWeekly_CheckedChanged);
            // 
            // radioDaily
            // 
            this.radioDaily.Checked = true;
            this.radioDaily.Location = new System.Drawing.Point(16, 16);
            this.radioDaily.Name = "radioDaily";
            this.radioDaily.Size = new System.Drawing.Size(122, 24);
            this.radioDaily.TabIndex = 0;
            this.radioDaily.TabStop = true;
            this.radioDaily.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioDaily;
            this.radioDaily.CheckedChanged += new System.EventHandler(this.radioDaily_CheckedChanged);
            // 
            // groupBoxFreq
            // 
            this.groupBoxFreq.Controls.Add(this.dateTimePickerEnding);
            this.groupBoxFreq.Controls.Add(this.labelEnding);
            this.groupBoxFreq.Controls.Add(this.dateTimePickerStarting);
            this.groupBoxFreq.Controls.Add(this.labelStarting);
            this.groupBoxFreq.Controls.Add(this.comboBoxOccursEveryM);
            this.groupBoxFreq.Controls.Add(this.numericUpDownOccursEveryDay);
            this.groupBoxFreq.Controls.Add(this.radioButtonOccursEvery);
            this.groupBoxFreq.Controls.Add(this.dateTimePickerOccurs);
            this.groupBoxFreq.Controls.Add(this.radioButtonOcuursAt);
            this.groupBoxFreq.Location = new System.Drawing.Point(8, 118);
            this.groupBoxFreq.Name = "groupBoxFreq";
            this.groupBoxFreq.Size = new System.Drawing.Size(254, 141);
            this.groupBoxFreq.TabIndex = 5;
            this.groupBoxFreq.TabStop = false;
            this.groupBoxFreq.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_groupBoxFreq;
            // 
            // dateTimePickerEnding
            // 
            this.dateTimePickerEnding.Enabled = false;
            this.dateTimePickerEnding.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerEnding.Location = new System.Drawing.Point(136, 104);
            this.dateTimePickerEnding.Name = "dateTimePickerEnding";
            this.dateTimePickerEnding.ShowUpDown = true;
            this.dateTimePickerEnding.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerEnding.TabIndex = 18;
            // 
            // labelEnding
            // 
            this.labelEnding.Enabled = false;
            this.labelEnding.Location = new System.Drawing.Point(38, 104);
            this.labelEnding.Name = "labelEnding";
            this.labelEnding.Size = new System.Drawing.Size(92, 20);
            this.labelEnding.TabIndex = 17;
            this.labelEnding.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_labelEnding;
            this.labelEnding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerStarting
            // 
            this.dateTimePickerStarting.Enabled = false;
            this.dateTimePickerStarting.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerStarting.Location = new System.Drawing.Point(136, 80);
            this.dateTimePickerStarting.Name = "dateTimePickerStarting";
            this.dateTimePickerStarting.ShowUpDown = true;
            this.dateTimePickerStarting.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerStarting.TabIndex = 16;
            // 
            // labelStarting
            // 
            this.labelStarting.Enabled = false;
            this.labelStarting.Location = new System.Drawing.Point(41, 79);
            this.labelStarting.Name = "labelStarting";
            this.labelStarting.Size = new System.Drawing.Size(89, 21);
            this.labelStarting.TabIndex = 15;
            this.labelStarting.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_labelStarting;
            this.labelStarting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxOccursEveryM
            // 
            this.comboBoxOccursEveryM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOccursEveryM.Enabled = false;
            this.comboBoxOccursEveryM.Location = new System.Drawing.Point(184, 53);
            this.comboBoxOccursEveryM.Name = "comboBoxOccursEveryM";
            this.comboBoxOccursEveryM.Size = new System.Drawing.Size(48, 21);
            this.comboBoxOccursEveryM.TabIndex = 14;
            // 
            // numericUpDownOccursEveryDay
            // 
            this.numericUpDownOccursEveryDay.Enabled = false;
            this.numericUpDownOccursEveryDay.Location = new System.Drawing.Point(136, 53);
            this.numericUpDownOccursEveryDay.Name = "numericUpDownOccursEveryDay";
            this.numericUpDownOccursEveryDay.Size = new System.Drawing.Size(42, 20);
            this.numericUpDownOccursEveryDay.TabIndex = 8;
            this.numericUpDownOccursEveryDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButtonOccursEvery
            // 
            this.radioButtonOccursEvery.Location = new System.Drawing.Point(16, 48);
            this.radioButtonOccursEvery.Name = "radioButtonOccursEvery";
            this.radioButtonOccursEvery.Size = new System.Drawing.Size(111, 24);
            this.radioButtonOccursEvery.TabIndex = 2;
            this.radioButtonOccursEvery.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioButtonOccursEvery;
            this.radioButtonOccursEvery.CheckedChanged += new System.EventHandler(this.radioButtonOccursEvery_CheckedChanged);
            // 
            // dateTimePickerOccurs
            // 
            this.dateTimePickerOccurs.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerOccurs.Location = new System.Drawing.Point(136, 27);
            this.dateTimePickerOccurs.Name = "dateTimePickerOccurs";
            this.dateTimePickerOccurs.ShowUpDown = true;
            this.dateTimePickerOccurs.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerOccurs.TabIndex = 1;
            // 
            // radioButtonOcuursAt
            // 
            this.radioButtonOcuursAt.Checked = true;
            this.radioButtonOcuursAt.Location = new System.Drawing.Point(15, 27);
            this.radioButtonOcuursAt.Name = "radioButtonOcuursAt";
            this.radioButtonOcuursAt.Size = new System.Drawing.Size(112, 16);
            this.radioButtonOcuursAt.TabIndex = 0;
            this.radioButtonOcuursAt.TabStop = true;
            this.radioButtonOcuursAt.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioButtonOcuursAt;
            this.radioButtonOcuursAt.CheckedChanged += new System.EventHandler(this.radioButtonOcuursAt_CheckedChanged);
            // 
            // groupWeekly
            // 
            this.groupWeekly.Controls.Add(this.checkBoxSun);
            this.groupWeekly.Controls.Add(this.checkBoxSat);
            this.groupWeekly.Controls.Add(this.checkBoxFri);
            this.groupWeekly.Controls.Add(this.checkBoxThur);
            this.groupWeekly.Controls.Add(this.checkBoxWe);
            this.groupWeekly.Controls.Add(this.checkBoxTue);
            this.groupWeekly.Controls.Add(this.checkBoxMon);
            this.groupWeekly.Controls.Add(this.labelWeeklyEveryS);
            this.groupWeekly.Controls.Add(this.labelWeeklyEvery);
            this.groupWeekly.Controls.Add(this.numericUpDownWeeklyEvery);
            this.groupWeekly.Location = new System.Drawing.Point(190, 8);
            this.groupWeekly.Name = "groupWeekly";
            this.groupWeekly.Size = new System.Drawing.Size(368, 104);
            this.groupWeekly.TabIndex = 3;
            this.groupWeekly.TabStop = false;
            this.groupWeekly.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioWeekly;
            this.groupWeekly.Visible = false;
            // 
            // checkBoxSun
            // 
            this.checkBoxSun.Checked = true;
            this.checkBoxSun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSun.Location = new System.Drawing.Point(72, 80);
            this.checkBoxSun.Name = "checkBoxSun";
            this.checkBoxSun.Size = new System.Drawing.Size(48, 16);
            this.checkBoxSun.TabIndex = 12;
            this.checkBoxSun.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_checkBoxSun;
            // 
            // checkBoxSat
            // 
            this.checkBoxSat.Location = new System.Drawing.Point(16, 80);
            this.checkBoxSat.Name = "checkBoxSat";
            this.checkBoxSat.Size = new System.Drawing.Size(48, 16);
            this.checkBoxSat.TabIndex = 11;
            this.checkBoxSat.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_checkBoxSat;
            // 
            // checkBoxFri
            // 
            this.checkBoxFri.Location = new System.Drawing.Point(240, 56);
            this.checkBoxFri.Name = "checkBoxFri";
            this.checkBoxFri.Size = new System.Drawing.Size(48, 16);
            this.checkBoxFri.TabIndex = 10;
            this.checkBoxFri.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_checkBoxFri;
            // 
            // checkBoxThur
            // 
            this.checkBoxThur.Location = new System.Drawing.Point(184, 56);
            this.checkBoxThur.Name = "checkBoxThur";
            this.checkBoxThur.Size = new System.Drawing.Size(48, 16);
            this.checkBoxThur.TabIndex = 9;
            this.checkBoxThur.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_checkBoxThur;
            // 
            // checkBoxWe
            // 
            this.checkBoxWe.Location = new System.Drawing.Point(128, 56);
            this.checkBoxWe.Name = "checkBoxWe";
            this.checkBoxWe.Size = new System.Drawing.Size(48, 16);
            this.checkBoxWe.TabIndex = 8;
            this.checkBoxWe.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_checkBoxWe;
            // 
            // checkBoxTue
            // 
            this.checkBoxTue.Location = new System.Drawing.Point(72, 56);
            this.checkBoxTue.Name = "checkBoxTue";
            this.checkBoxTue.Size = new System.Drawing.Size(48, 16);
            this.checkBoxTue.TabIndex = 7;
            this.checkBoxTue.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_checkBoxTue;
            // 
            // checkBoxMon
            // 
            this.checkBoxMon.Location = new System.Drawing.Point(16, 56);
            this.checkBoxMon.Name = "checkBoxMon";
            this.checkBoxMon.Size = new System.Drawing.Size(48, 16);
            this.checkBoxMon.TabIndex = 6;
            this.checkBoxMon.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_checkBoxMon;
            // 
            // labelWeeklyEveryS
            // 
            this.labelWeeklyEveryS.Location = new System.Drawing.Point(136, 27);
            this.labelWeeklyEveryS.Name = "labelWeeklyEveryS";
            this.labelWeeklyEveryS.Size = new System.Drawing.Size(72, 16);
            this.labelWeeklyEveryS.TabIndex = 5;
            this.labelWeeklyEveryS.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_labelWeeklyEveryS;
            // 
            // labelWeeklyEvery
            // 
            this.labelWeeklyEvery.Location = new System.Drawing.Point(16, 24);
            this.labelWeeklyEvery.Name = "labelWeeklyEvery";
            this.labelWeeklyEvery.Size = new System.Drawing.Size(56, 24);
            this.labelWeeklyEvery.TabIndex = 3;
            this.labelWeeklyEvery.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_labelWeeklyEvery;
            // 
            // numericUpDownWeeklyEvery
            // 
            this.numericUpDownWeeklyEvery.Location = new System.Drawing.Point(80, 24);
            this.numericUpDownWeeklyEvery.Name = "numericUpDownWeeklyEvery";
            this.numericUpDownWeeklyEvery.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownWeeklyEvery.TabIndex = 4;
            this.numericUpDownWeeklyEvery.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupDaily
            // 
            this.groupDaily.Controls.Add(this.labelDailyEveryS);
            this.groupDaily.Controls.Add(this.numericUpDownDailyEvery);
            this.groupDaily.Controls.Add(this.labelDailyEvery);
            this.groupDaily.Location = new System.Drawing.Point(190, 8);
            this.groupDaily.Name = "groupDaily";
            this.groupDaily.Size = new System.Drawing.Size(368, 104);
            this.groupDaily.TabIndex = 1;
            this.groupDaily.TabStop = false;
            this.groupDaily.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioDaily;
            // 
            // labelDailyEveryS
            // 
            this.labelDailyEveryS.Location = new System.Drawing.Point(142, 24);
            this.labelDailyEveryS.Name = "labelDailyEveryS";
            this.labelDailyEveryS.Size = new System.Drawing.Size(74, 16);
            this.labelDailyEveryS.TabIndex = 8;
            this.labelDailyEveryS.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_labelDailyEveryS;
            // 
            // numericUpDownDailyEvery
            // 
            this.numericUpDownDailyEvery.Location = new System.Drawing.Point(90, 23);
            this.numericUpDownDailyEvery.Name = "numericUpDownDailyEvery";
            this.numericUpDownDailyEvery.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownDailyEvery.TabIndex = 7;
            this.numericUpDownDailyEvery.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelDailyEvery
            // 
            this.labelDailyEvery.Location = new System.Drawing.Point(13, 24);
            this.labelDailyEvery.Name = "labelDailyEvery";
            this.labelDailyEvery.Size = new System.Drawing.Size(71, 19);
            this.labelDailyEvery.TabIndex = 6;
            this.labelDailyEvery.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_labelDailyEvery;
            // 
            // groupMonthly
            // 
            this.groupMonthly.Controls.Add(this.labelMonth);
            this.groupMonthly.Controls.Add(this.numericUpDownEverMonth);
            this.groupMonthly.Controls.Add(this.labelEver);
            this.groupMonthly.Controls.Add(this.comboBoxTheM);
            this.groupMonthly.Controls.Add(this.comboBoxThe);
            this.groupMonthly.Controls.Add(this.radioButtonThe);
            this.groupMonthly.Controls.Add(this.labelMnMonth);
            this.groupMonthly.Controls.Add(this.numericUpDownEvery);
            this.groupMonthly.Controls.Add(this.radioButtonDay);
            this.groupMonthly.Controls.Add(this.labelDayEvery);
            this.groupMonthly.Controls.Add(this.numericUpDownDay);
            this.groupMonthly.Location = new System.Drawing.Point(190, 8);
            this.groupMonthly.Name = "groupMonthly";
            this.groupMonthly.Size = new System.Drawing.Size(368, 104);
            this.groupMonthly.TabIndex = 4;
            this.groupMonthly.TabStop = false;
            this.groupMonthly.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioMounthly;
            this.groupMonthly.Visible = false;
            // 
            // labelMonth
            // 
            this.labelMonth.Location = new System.Drawing.Point(310, 67);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(56, 24);
            this.labelMonth.TabIndex = 17;
            this.labelMonth.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_labelMonth;
            // 
            // numericUpDownEverMonth
            // 
            this.numericUpDownEverMonth.Location = new System.Drawing.Point(264, 65);
            this.numericUpDownEverMonth.Name = "numericUpDownEverMonth";
            this.numericUpDownEverMonth.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEverMonth.TabIndex = 16;
            this.numericUpDownEverMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelEver
            // 
            this.labelEver.Location = new System.Drawing.Point(214, 68);
            this.labelEver.Name = "labelEver";
            this.labelEver.Size = new System.Drawing.Size(42, 16);
            this.labelEver.TabIndex = 15;
            this.labelEver.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_labelEver;
            // 
            // comboBoxTheM
            // 
            this.comboBoxTheM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTheM.Location = new System.Drawing.Point(99, 64);
            this.comboBoxTheM.Name = "comboBoxTheM";
            this.comboBoxTheM.Size = new System.Drawing.Size(109, 21);
            this.comboBoxTheM.TabIndex = 14;
            // 
            // comboBoxThe
            // 
            this.comboBoxThe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxThe.Location = new System.Drawing.Point(40, 64);
            this.comboBoxThe.Name = "comboBoxThe";
            this.comboBoxThe.Size = new System.Drawing.Size(53, 21);
            this.comboBoxThe.TabIndex = 13;
            // 
            // radioButtonThe
            // 
            this.radioButtonThe.Checked = true;
            this.radioButtonThe.Location = new System.Drawing.Point(16, 64);
            this.radioButtonThe.Name = "radioButtonThe";
            this.radioButtonThe.Size = new System.Drawing.Size(18, 24);
            this.radioButtonThe.TabIndex = 12;
            this.radioButtonThe.TabStop = true;
            this.radioButtonThe.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioButtonThe;
            this.radioButtonThe.CheckedChanged += new System.EventHandler(this.radioButtonThe_CheckedChanged);
            // 
            // labelMnMonth
            // 
            this.labelMnMonth.Enabled = false;
            this.labelMnMonth.Location = new System.Drawing.Point(246, 26);
            this.labelMnMonth.Name = "labelMnMonth";
            this.labelMnMonth.Size = new System.Drawing.Size(88, 24);
            this.labelMnMonth.TabIndex = 11;
            this.labelMnMonth.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_labelMnMonth;
            // 
            // numericUpDownEvery
            // 
            this.numericUpDownEvery.Enabled = false;
            this.numericUpDownEvery.Location = new System.Drawing.Point(202, 24);
            this.numericUpDownEvery.Name = "numericUpDownEvery";
            this.numericUpDownEvery.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownEvery.TabIndex = 10;
            this.numericUpDownEvery.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButtonDay
            // 
            this.radioButtonDay.Location = new System.Drawing.Point(16, 24);
            this.radioButtonDay.Name = "radioButtonDay";
            this.radioButtonDay.Size = new System.Drawing.Size(68, 24);
            this.radioButtonDay.TabIndex = 9;
            this.radioButtonDay.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_radioButtonDay;
            this.radioButtonDay.CheckedChanged += new System.EventHandler(this.radioButtonDay_CheckedChanged);
            // 
            // labelDayEvery
            // 
            this.labelDayEvery.Enabled = false;
            this.labelDayEvery.Location = new System.Drawing.Point(148, 27);
            this.labelDayEvery.Name = "labelDayEvery";
            this.labelDayEvery.Size = new System.Drawing.Size(48, 16);
            this.labelDayEvery.TabIndex = 8;
            this.labelDayEvery.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule_labelDayEvery;
            // 
            // numericUpDownDay
            // 
            this.numericUpDownDay.Enabled = false;
            this.numericUpDownDay.Location = new System.Drawing.Point(90, 24);
            this.numericUpDownDay.Name = "numericUpDownDay";
            this.numericUpDownDay.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownDay.TabIndex = 7;
            this.numericUpDownDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(8, 271);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(346, 16);
            this.linkLabel1.TabIndex = 11;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = EASYnc_Lite.Properties.Settings.Default.string_SendFeedback;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // frmSchedule
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(568, 299);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.buttonTest);
            this.Controls.Add(this.groupBoxDesc);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxDuration);
            this.Controls.Add(this.groupBoxOccurs);
            this.Controls.Add(this.groupBoxFreq);
            this.Controls.Add(this.groupDaily);
            this.Controls.Add(this.groupWeekly);
            this.Controls.Add(this.groupMonthly);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSchedule";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = EASYnc_Lite.Properties.Settings.Default.frmSchedule;
            this.Load += new System.EventHandler(this.frmSchedule_Load);
            this.groupBoxDesc.ResumeLayout(false);
            this.groupBoxDesc.PerformLayout();
            this.groupBoxDuration.ResumeLayout(false);
            this.groupBoxOccurs.ResumeLayout(false);
            this.groupBoxFreq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOccursEveryDay)).EndInit();
            this.groupWeekly.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeeklyEvery)).EndInit();
            this.groupDaily.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDailyEvery)).EndInit();
            this.groupMonthly.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEverMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEvery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Daily, weekly and monthly groups all sit at the same location. Each handler runs on both
		/// check and uncheck, so only the group whose radio is checked stays visible.
		/// </summary>
		private void radioDaily_CheckedChanged(object sender, System.EventArgs e)
		{
			this.groupDaily.Visible=radioDaily.Checked;
		}

		private void radioWeekly_CheckedChanged(object sender, System.EventArgs e)
		{
            this.groupWeekly.Visible = radioWeekly.Checked;
		}

		private void radioMonthly_CheckedChanged(object sender, System.EventArgs e)
		{
            this.groupMonthly.Visible = radioMonthly.Checked;
		}

		/// <summary>
		/// This fires both when the button is checked and when it is cleared. It relies on the
		/// radioButtonOcuursAt handler firing afterwards to set the final state, so the enabled
		/// state follows the radio order rather than this button's Checked value.
		/// </summary>
		private void radioButtonOccursEvery_CheckedChanged(object sender, System.EventArgs e)
		{
			dateTimePickerOccurs.Enabled=false;
			numericUpDownOccursEveryDay.Enabled=true;
			comboBoxOccursEveryM.Enabled=true;
			dateTimePickerStarting.Enabled=true;
			dateTimePickerEnding.Enabled=true;
		}

		private void radioButtonOcuursAt_CheckedChanged(object sender, System.EventArgs e)
		{
			dateTimePickerOccurs.Enabled=true;
			numericUpDownOccursEveryDay.Enabled=false;
			comboBoxOccursEveryM.Enabled=false;
			dateTimePickerStarting.Enabled=false;
			dateTimePickerEnding.Enabled=false;		
		}

		/// <summary>
		/// The same pairing as in the frequency group: the radioButtonThe handler firing after this
		/// one sets the final enabled state.
		/// </summary>
		private void radioButtonDay_CheckedChanged(object sender, System.EventArgs e)
		{
			numericUpDownDay.Enabled=true;
			numericUpDownEvery.Enabled=true;
			comboBoxThe.Enabled=false;
			comboBoxTheM.Enabled=false;
			numericUpDownEverMonth.Enabled=false;
		}

		private void radioButtonThe_CheckedChanged(object sender, System.EventArgs e)
		{
			numericUpDownDay.Enabled=false;
			numericUpDownEvery.Enabled=false;
			comboBoxThe.Enabled=true;
			comboBoxTheM.Enabled=true;
			numericUpDownEverMonth.Enabled=true;		
		}

		private void radioButtonEndDate_CheckedChanged(object sender, System.EventArgs e)
		{
			dateTimePickerEndDate.Enabled=true;
		}

		private void radioButtonNoEndDate_CheckedChanged(object sender, System.EventArgs e)
		{
			dateTimePickerEndDate.Enabled=false;
		}

		/// <summary>
		/// The work happens in WriteDataToSource, which also decides whether the OK result stands.
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e) {
			WriteDataToSource();
		}

		private void buttonTest_Click(object sender, System.EventArgs e)
		{
			// Only the object is updated, never the row, so testing does not save anything.
			WriteDataToObject();
			// The object's last-run time is still the value ReadDataFromObject set, so the date
			// shown is computed from that shifted time.
			DateTime dt=objectSchedule.GetNextExecuteDate();
			// The result is shown as the long date followed by the long time in the current
			// culture.
			MessageBox.Show(dt.ToLongDateString()+" "+dt.ToLongTimeString());
		}

		private void frmSchedule_Load(object sender, System.EventArgs e) {
		}

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The contact form opens modeless with Show, so this dialog stays usable. Any
                // exception from creating or showing it is caught and dropped.
                frmContact frm = new frmContact();
                frm.Show();
            }
            catch
            {
            }
        }
	}
}
