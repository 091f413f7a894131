/*
 * Edits one CShift in place. The constructor loads the shift's details and binds most text boxes
 * and check boxes to its properties, so edits flow straight into the object. Radio groups,
 * rounding IDs, break times and the active dates are not bound: they are set from the shift when
 * the form opens and copied back by hand in btnSave_Click. That method then calls SetShiftDetails,
 * Save and a reload of the global lists. The other handlers keep panels, check boxes and
 * explanation labels in line with the chosen lunch mode, shift type and rounding choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using LANVATIA.Properties;
using LANVATIA.Class;
using LANVATIA.edit_forms;
using Global = LANVATIA.Class.Global;

namespace LANVATIA.edit_forms
{
    public partial class edit_shift : Form
    {

        /// <summary>
        /// The caller's shift object, which this form edits directly rather than a copy. Every
        /// binding, list and save in this form goes through it.
        /// </summary>
        CShift m_Shift;

        public edit_shift(CShift shift)
        {
            InitializeComponent();

            this.m_Shift = shift;
            // Runs before any binding is added, so each binding reads the loaded property values
            // at the moment it is created.
            this.m_Shift.GetShiftDetails();
            // Text and Checked bindings are two-way. A typed value is written back to the named
            // property when the control validates, not when Save is clicked.
            this.txtShiftName.DataBindings.Add("Text", shift, "Name");
            this.txtShiftDescription.DataBindings.Add("Text", shift, "Description");



            this.txtShiftStart_RoundTo.DataBindings.Add("Text", this.m_Shift, "From_ShiftRoundingMinutes");
            this.txtShiftEnd_RoundTo.DataBindings.Add("Text", this.m_Shift, "To_ShiftRoundingMinutes");


            this.txtLunchStart_RoundTo.DataBindings.Add("Text", this.m_Shift, "From_LunchRoundingMinutes");
            this.txtLunchEnd_RoundTo.DataBindings.Add("Text", this.m_Shift, "To_LunchRoundingMinutes");

            this.txtFixedLunch_AdditionalHours.DataBindings.Add("Text", this.m_Shift, "FixedLunch_AdditionalHours");
            this.txtFixedLunch_AdditionalMinutes.DataBindings.Add("Text", this.m_Shift, "FixedLunch_AdditionalMinutes");
            this.txtFixedLunch_AdditionalMinutesWorked.DataBindings.Add("Text", this.m_Shift, "FixedLunch_AdditionalMinutesWorked");

            this.txtIncludeIfBeforeStart.DataBindings.Add("Text", this.m_Shift, "Include_IfMinutesBeforeStart");
            this.txtIncludeIfBeforeEnd.DataBindings.Add("Text", this.m_Shift, "Include_IfMinutesAfterEnd");
            this.txtIncludeLunchLimit.DataBindings.Add("Text", this.m_Shift, "Lunch_IncludeLimit");

            this.txtTotalHours.DataBindings.Add("Text", this.m_Shift, "TotalTime_Hours");
            this.txtTotalMinutes.DataBindings.Add("Text", this.m_Shift, "TotalTime_Minutes");

            this.txtSplitLunch_PercentageOne.DataBindings.Add("Text", this.m_Shift, "SplitLunch_PercentageOne");
            this.txtSplitLunch_PercentageTwo.DataBindings.Add("Text", this.m_Shift, "SplitLunch_PercentageTwo");


            // The split-lunch choice is a radio group, so the stored option ID is mapped by hand.
            // An ID that matches none of the three options leaves every radio unchecked, and
            // btnSave_Click then keeps the old SplitLunch_OptionID.
            if (this.m_Shift.SplitLunch_OptionID == (int)CShift.SPLITLUNCHOPTIONS.StandardDistribution)
                this.rbSplitLunch_StandardDistribution.Checked = true;
            else if (this.m_Shift.SplitLunch_OptionID == (int)CShift.SPLITLUNCHOPTIONS.RelationshipToClockingTimes)
                this.rbSplitLunch_InRelationshipToClockingTimes.Checked = true;
            else if (this.m_Shift.SplitLunch_OptionID == (int)CShift.SPLITLUNCHOPTIONS.DistributeAccordingToPercentages)
                this.rbSplitLunch_DistributeAccordingToPercentages.Checked = true;


            // Changing Checked here raises CheckedChanged, which runs UpdateLunchEnableds and
            // enables the panel that matches the stored lunch mode.
            rbSetLunch.Checked = this.m_Shift.isLunch;
            rbFixedLunch.Checked = this.m_Shift.isFixedLunch;
            this.cbBreakTime.DataBindings.Add("Checked", this.m_Shift, "isBreak");
            this.txtFixedLunchHours.DataBindings.Add("Text", this.m_Shift, "FixedLunch_Hours");
            this.txtFixedLunchMinutes.DataBindings.Add("Text", this.m_Shift, "FixedLunch_Minutes");
            this.txtFixedLunchLimit.DataBindings.Add("Text", this.m_Shift, "IncludeFixedLunchIfLessThanMinutes");

            this.cbOvertimeCarriesOver.DataBindings.Add("Checked", this.m_Shift, "OvertimeRateCarriesOver");
            this.txtSalaryMultiplier.DataBindings.Add("Text", this.m_Shift, "SalaryMultiplier");
            this.txtOvertimeMultiplier.DataBindings.Add("Text", this.m_Shift, "SalaryMultiplier_Overtime");



            this.cbSplitOnSaturdays.DataBindings.Add("Checked", this.m_Shift, "Split_OnSaturdays");
            this.cbSplitOnSundays.DataBindings.Add("Checked", this.m_Shift, "Split_OnSundays");
            this.cbSplitOnHolidays.DataBindings.Add("Checked", this.m_Shift, "Split_OnHolidays");
            this.cbSplitNormalDays.DataBindings.Add("Checked", this.m_Shift, "Split_OnStandardDays");

            // Checking one radio unchecks the others in the same group box, and each change runs
            // UpdateSplits. If more than one flag is true, the last true one in this order wins:
            // with Saturday and Holiday both true, Holiday ends up checked.
            this.rbShiftTypeSaturday.Checked = this.m_Shift.IsSaturdayShift;
            this.rbShiftTypeSunday.Checked = this.m_Shift.IsSundayShift;
            this.rbShiftTypeHoliday.Checked = this.m_Shift.IsHolidayShift;
            this.rbShiftTypeStandard.Checked = this.m_Shift.IsStandardShift;

            this.txtHolidayNormalHours.DataBindings.Add("Text", this.m_Shift, "HolidayNormalHours");

            // Rounding lists are bound first, then the hour and minute lists and their bindings.
            // BindHoursMinutes also sets the active-date controls.
            BindRoundingLists();
            BindHoursMinutes();

            this.txtShiftName.Focus();


            // Called directly because a Standard shift raises no CheckedChanged. Standard is
            // already checked by the designer, so the split check boxes would otherwise keep their
            // default state.
            UpdateSplits();

        }

        /// <summary>
        /// Fills the four rounding combos from the shift's ShiftRoundingList, showing Description
        /// and keeping ShiftRoundingID as the value. It then fills the target-shift combo with
        /// every shift in the table.
        /// </summary>
        void BindRoundingLists()
        {
            cbShiftStart_Round.DataSource = m_Shift.ShiftRoundingList;
            cbShiftEnd_Round.DataSource = m_Shift.ShiftRoundingList;
            cbLunchStart_Round.DataSource = m_Shift.ShiftRoundingList;
            cbLunchEnd_Round.DataSource = m_Shift.ShiftRoundingList;

            cbShiftStart_Round.DisplayMember = "Description";
            cbShiftEnd_Round.DisplayMember = "Description";
            cbLunchStart_Round.DisplayMember = "Description";
            cbLunchEnd_Round.DisplayMember = "Description";

            cbShiftStart_Round.ValueMember = "ShiftRoundingID";
            cbShiftEnd_Round.ValueMember = "ShiftRoundingID";
            cbLunchStart_Round.ValueMember = "ShiftRoundingID";
            cbLunchEnd_Round.ValueMember = "ShiftRoundingID";

            // A stored rounding ID of 0 is shown as ID 1. An unset rounding is therefore saved as
            // 1 unless the user picks another entry.
            cbShiftStart_Round.SelectedValue = m_Shift.From_ShiftRoundingID == 0 ? 1 : m_Shift.From_ShiftRoundingID;
            cbShiftEnd_Round.SelectedValue = m_Shift.To_ShiftRoundingID == 0 ? 1 : m_Shift.To_ShiftRoundingID;
            cbLunchStart_Round.SelectedValue = m_Shift.From_LunchRoundingID == 0 ? 1 : m_Shift.From_LunchRoundingID;
            cbLunchEnd_Round.SelectedValue = m_Shift.To_LunchRoundingID == 0 ? 1 : m_Shift.To_LunchRoundingID;

            // Loads all shifts ordered by Name and then Description. Setting DataSource and
            // SelectedItem raises SelectedIndexChanged, and
            // cbMovePPHRateToShift_SelectedIndexChanged then refills the rate combo for the chosen
            // shift.
            CShiftList shiftList = new CShiftList("select * from tblShift Order By [Name], Description");
            cbMovePPHRateToShift.DataSource = shiftList;
            cbMovePPHRateToShift.DisplayMember = "DisplayName";
            cbMovePPHRateToShift.ValueMember = "ShiftID";
            cbMovePPHRateToShift.SelectedItem = m_Shift.MoveFixedHolidayHoursToShift;
        }
        /// <summary>
        /// Fills every hour and minute combo from the shift's lists, binds the shift and active
        /// times, and sets the active dates and break time.
        /// </summary>
        void BindHoursMinutes()
        {
            cbShiftStart_Hour.DataSource = this.m_Shift.HoursList;
            cbShiftEnd_Hour.DataSource = this.m_Shift.HoursList;
            cbShiftStart_Minute.DataSource = this.m_Shift.MinutesList;
            cbShiftEnd_Minute.DataSource = this.m_Shift.MinutesList;

            cbLunchStart_Hour.DataSource = this.m_Shift.HoursList;
            cbLunchEnd_Hour.DataSource = this.m_Shift.HoursList;
            cbLunchStart_Minute.DataSource = this.m_Shift.MinutesList;
            cbLunchEnd_Minute.DataSource = this.m_Shift.MinutesList;

            cbBreakTime_Hours.DataSource = this.m_Shift.HoursCountList;
            cbBreakTime_Minutes.DataSource = this.m_Shift.MinutesList;

            cbActiveFromHour.DataSource = this.m_Shift.HoursList;
            cbActiveFromMinute.DataSource = this.m_Shift.MinutesList;
            cbActiveToHour.DataSource = this.m_Shift.HoursList;
            cbActiveToMinute.DataSource = this.m_Shift.MinutesList;

            // The active-time combos are bound on SelectedIndex, so ActiveFrom_Hour and the
            // similar properties hold positions in HoursList or MinutesList. They do not hold the
            // hour or minute values themselves.
            cbActiveFromHour.DataBindings.Add("SelectedIndex", this.m_Shift, "ActiveFrom_Hour");
            cbActiveFromMinute.DataBindings.Add("SelectedIndex", this.m_Shift, "ActiveFrom_Minute");
            cbActiveToHour.DataBindings.Add("SelectedIndex", this.m_Shift, "ActiveTo_Hour");
            cbActiveToMinute.DataBindings.Add("SelectedIndex", this.m_Shift, "ActiveTo_Minute");

            // The shift and lunch times are bound on SelectedItem, so each property must equal an
            // item in its list to show a selection.
            cbShiftStart_Hour.DataBindings.Add("SelectedItem", this.m_Shift, "ShiftStart_Hour");
            cbShiftEnd_Hour.DataBindings.Add("SelectedItem", this.m_Shift, "ShiftEnd_Hour");
            cbShiftStart_Minute.DataBindings.Add("SelectedItem", this.m_Shift, "ShiftStart_Minute");
            cbShiftEnd_Minute.DataBindings.Add("SelectedItem", this.m_Shift, "ShiftEnd_Minute");

            cbLunchStart_Hour.DataBindings.Add("SelectedItem", this.m_Shift, "LunchStart_Hour");
            cbLunchEnd_Hour.DataBindings.Add("SelectedItem", this.m_Shift, "LunchEnd_Hour");
            cbLunchStart_Minute.DataBindings.Add("SelectedItem", this.m_Shift, "LunchStart_Minute");
            cbLunchEnd_Minute.DataBindings.Add("SelectedItem", this.m_Shift, "LunchEnd_Minute");

            // The active dates are copied into the pickers rather than bound. UpdateCheckedValue
            // then sets the end-date check box and the picker's enabled state from the stored end
            // date.
            dtpActiveFrom.Value = this.m_Shift.Date_ActiveFrom;
            dtpActiveTo.Value = this.m_Shift.Date_ActiveTo;
            UpdateCheckedValue();


            // The break combos are matched against two-digit strings. A Break_Hours of 5 selects
            // the item "05" if the list holds it.
            cbBreakTime_Hours.SelectedItem = this.m_Shift.Break_Hours.ToString().PadLeft(2, '0');
            cbBreakTime_Minutes.SelectedItem = this.m_Shift.Break_Minutes.ToString().PadLeft(2, '0');

        }

        /// <summary>
        /// Closes without calling Save. Fields edited through bindings may already have been
        /// written to the caller's CShift in memory.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies every unbound control into the shift, then persists it. SetShiftDetails runs
        /// before Save, and LoadAllLists reloads the global lists only after the save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            this.m_Shift.Date_ActiveFrom = dtpActiveFrom.Value;
            // An unticked end date stores the placeholder date. UpdateCheckedValue reads that date
            // as "no end date" because it is earlier than its cutoff.
            if (cbActoveToActive.Checked)
                this.m_Shift.Date_ActiveTo = dtpActiveTo.Value;
            else
                this.m_Shift.Date_ActiveTo = new DateTime(1900, 1, 1);

            this.m_Shift.isLunch = rbSetLunch.Checked;
            this.m_Shift.isFixedLunch = rbFixedLunch.Checked;

            this.m_Shift.IsSaturdayShift = rbShiftTypeSaturday.Checked;
            this.m_Shift.IsSundayShift = rbShiftTypeSunday.Checked;
            this.m_Shift.IsHolidayShift = rbShiftTypeHoliday.Checked;
            this.m_Shift.IsStandardShift = rbShiftTypeStandard.Checked;



            // int.Parse needs a selected value in each combo. If none is selected, SelectedValue
            // is null and the call throws before anything is saved.
            this.m_Shift.From_ShiftRoundingID = int.Parse(cbShiftStart_Round.SelectedValue.ToString());
            this.m_Shift.To_ShiftRoundingID = int.Parse(cbShiftEnd_Round.SelectedValue.ToString());

            this.m_Shift.From_LunchRoundingID = int.Parse(cbLunchStart_Round.SelectedValue.ToString());
            this.m_Shift.To_LunchRoundingID = int.Parse(cbLunchEnd_Round.SelectedValue.ToString());
            // The break combos hold zero-padded strings, so "05" parses to 5.
            this.m_Shift.Break_Hours = int.Parse(cbBreakTime_Hours.SelectedItem.ToString());
            this.m_Shift.Break_Minutes = int.Parse(cbBreakTime_Minutes.SelectedItem.ToString());


            if (rbSplitLunch_StandardDistribution.Checked)
                this.m_Shift.SplitLunch_OptionID = (int)CShift.SPLITLUNCHOPTIONS.StandardDistribution;
            else if (rbSplitLunch_InRelationshipToClockingTimes.Checked)
                this.m_Shift.SplitLunch_OptionID = (int)CShift.SPLITLUNCHOPTIONS.RelationshipToClockingTimes;
            else if (rbSplitLunch_DistributeAccordingToPercentages.Checked)
                this.m_Shift.SplitLunch_OptionID = (int)CShift.SPLITLUNCHOPTIONS.DistributeAccordingToPercentages;

            // The rate is the target shift's normal or overtime multiplier in "f2" text, so "1.50"
            // is stored as 1.50. This runs even though the rate combo is hidden in the designer.
            if (cbHolidayRateMoveTo.SelectedItem != null)
                this.m_Shift.AddFixedHolidayHoursToRate = decimal.Parse(cbHolidayRateMoveTo.SelectedItem.ToString());

            if (cbMovePPHRateToShift.SelectedItem != null)
            {
                // Both the ID and the shift object are stored, so the object matches what the
                // target combo selects next time the form opens.
                this.m_Shift.MoveFixedHolidayHoursToShiftID = (cbMovePPHRateToShift.SelectedItem as CShift).ShiftID;
                this.m_Shift.MoveFixedHolidayHoursToShift = (cbMovePPHRateToShift.SelectedItem as CShift);
            }

            this.m_Shift.SetShiftDetails();
            this.m_Shift.Save();

            Global.g_GlobalData.LoadAllLists();

            MessageBox.Show("Remember to update the export batch columns under the current export batch!");
            this.Close();

        }

        /// <summary>
        /// Any end date earlier than the cutoff here counts as no end date, which unticks the check
        /// box and disables the picker. A later date ticks the box and enables the picker.
        /// </summary>
        void UpdateCheckedValue()
        {
            if (this.m_Shift.Date_ActiveTo < new DateTime(2000, 1, 1))
            {
                this.cbActoveToActive.Checked = false;
                this.dtpActiveTo.Enabled = false;
            }
            else
            {
                this.cbActoveToActive.Checked = true;
                this.dtpActiveTo.Enabled = true;
            }
        }

        /// <summary>
        /// Ticking the box enables the picker and sets it to the current time. Unticking it
        /// disables the picker and sets the placeholder date.
        /// </summary>
        private void cbActoveToActive_CheckedChanged(object sender, EventArgs e)
        {
            if (cbActoveToActive.Checked)
            {
                this.dtpActiveTo.Enabled = true;
                this.dtpActiveTo.Value = DateTime.Now;
            }
            else
            {
                this.dtpActiveTo.Enabled = false;
                this.dtpActiveTo.Value = new DateTime(1900, 1, 1);
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLunchEnableds();
        }

        private void rbFixedLunch_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLunchEnableds();
        }

        private void rbSetLunch_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLunchEnableds();
        }
        /// <summary>
        /// Both panels are disabled first, so only the panel for the checked mode is enabled again.
        /// With "No Lunch" checked, both stay disabled.
        /// </summary>
        void UpdateLunchEnableds()
        {
            this.panSetLunch.Enabled = false;
            this.panFixedLunch.Enabled = false;

            if (rbSetLunch.Checked)
            {
                this.panSetLunch.Enabled = true;
            }
            if (rbFixedLunch.Checked)
            {
                this.panFixedLunch.Enabled = true;
            }
        }
        private void llViweSpecials_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            displaydaylist fr = new displaydaylist("Holidays List", m_Shift.Split_HolidayList);
            fr.ShowDialog();
        }

        private void btnBrowseHolidays_Click(object sender, EventArgs e)
        {
            ofdBrowseFile.FileOk += new CancelEventHandler(ofdBrowseFile_FileOkSpecial);
            ofdBrowseFile.ShowDialog();
        }
        /// <summary>
        /// Reads the whole chosen file into Split_HolidayList, replacing the previous list. The
        /// text is stored as read, with no parsing of the one-date-per-line format.
        /// </summary>
        private void ofdBrowseFile_FileOkSpecial(object sender, CancelEventArgs e)
        {
            m_Shift.Split_HolidayList = File.ReadAllText(ofdBrowseFile.FileName);
        }

        private void lbClearHolidays_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_Shift.Split_HolidayList = "";
        }

        private void cbSplitOnHolidays_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSplitOnHolidays.Checked)
                panSplitOnHolidays.Enabled = true;
            else
                panSplitOnHolidays.Enabled = false;
        }

        /// <summary>
        /// When the selected rounding ID is "4", the wording changes to "if N minutes (within)
        /// before the start time". Any other ID, or no selection, brings back "to N minutes."
        /// </summary>
        private void cbShiftStart_Round_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbShiftStart_Round.SelectedValue != null && cbShiftStart_Round.SelectedValue.ToString() == "4")
            {
                lblShiftRoundStartAbb.Text = "if";
                lblShiftRoundStartExpl.Text = "minutes (within) before the start time.";
            }
            else
            {
                lblShiftRoundStartAbb.Text = "to";
                lblShiftRoundStartExpl.Text = "minutes.";
            }
        }

        private void cbShiftEnd_Round_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbShiftEnd_Round.SelectedValue != null && cbShiftEnd_Round.SelectedValue.ToString() == "4")
            {
                lblShiftRoundEndAbb.Text = "if";
                lblShiftRoundEndExpl.Text = "minutes (within) after the end time.";
            }
            else
            {
                lblShiftRoundEndAbb.Text = "to";
                lblShiftRoundEndExpl.Text = "minutes.";
            }
        }

        private void rbShiftTypeStandard_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSplits();
        }

        private void rbShiftTypeSaturday_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSplits();
        }

        private void rbShiftTypeSunday_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSplits();
        }

        private void rbShiftTypeHoliday_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSplits();
        }
        /// <summary>
        /// Enables all four split check boxes, then disables and clears the one that matches the
        /// shift's own type. For example, a Sunday shift cannot split into Sundays. The holiday
        /// extra-hours panel is enabled only for holiday shifts.
        /// </summary>
        void UpdateSplits()
        {
            this.cbSplitNormalDays.Enabled = true;
            this.cbSplitOnHolidays.Enabled = true;
            this.cbSplitOnSaturdays.Enabled = true;
            this.cbSplitOnSundays.Enabled = true;

            this.flpHolidayAddNormalHours.Enabled = false;

            if (rbShiftTypeStandard.Checked)
            {
                this.cbSplitNormalDays.Enabled = false;
                this.cbSplitNormalDays.Checked = false;
            }
            else if (rbShiftTypeSaturday.Checked)
            {
                this.cbSplitOnSaturdays.Enabled = false;
                this.cbSplitOnSaturdays.Checked = false;
            }
            else if (rbShiftTypeSunday.Checked)
            {
                this.cbSplitOnSundays.Enabled = false;
                this.cbSplitOnSundays.Checked = false;
            }
            else if (rbShiftTypeHoliday.Checked)
            {
                this.cbSplitOnHolidays.Enabled = false;
                this.cbSplitOnHolidays.Checked = false;

                this.flpHolidayAddNormalHours.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the minutes as hours. For 90, 90 / 60 = 1.5, so the label reads "minutes (1.50
        /// hours) thereafter." Text that won't parse, such as an empty box, leaves the label
        /// unchanged.
        /// </summary>
        private void txtFixedLunch_AdditionalMinutesWorked_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double hours = double.Parse(txtFixedLunch_AdditionalMinutesWorked.Text) / 60;
                lblFixedAdditionalHours.Text = " minutes (" + hours.ToString("f2") + " hours) thereafter.";
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same conversion for the fixed-lunch threshold. For 45, the label reads "minutes (0.75
        /// hours) worked."
        /// </summary>
        private void txtFixedLunchLimit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double hours = double.Parse(txtFixedLunchLimit.Text) / 60;
                lblFixedLunchHours.Text = " minutes (" + hours.ToString("f2") + " hours) worked.";
            }
            catch (Exception)
            {

            }
        }

        private void cbSplitOnSaturdays_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs for the View List link and shows the stored holiday text in a displaydaylist
        /// dialog.
        /// </summary>
        private void llViweSpecials_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            displaydaylist fr = new displaydaylist("Holidays List", m_Shift.Split_HolidayList);
            fr.ShowDialog();
        }

        /// <summary>
        /// Runs for the Clear List link and empties the stored holiday text.
        /// </summary>
        private void lbClearHolidays_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_Shift.Split_HolidayList = "";
        }

        /// <summary>
        /// Runs for the Browse button. FileOk fires only when the user confirms a file, and
        /// ofdBrowseFile_FileOkSpecial then loads it.
        /// </summary>
        private void btnBrowseHolidays_Click_1(object sender, EventArgs e)
        {
            ofdBrowseFile.FileOk += new CancelEventHandler(ofdBrowseFile_FileOkSpecial);
            ofdBrowseFile.ShowDialog();
        }

        /// <summary>
        /// Refills the rate combo with the chosen shift's normal and overtime multipliers, then
        /// selects the stored rate. If the multipliers are 1.5 and 2, the items are "1.50" and
        /// "2.00". A stored rate of 2 selects "2.00", while 1.75 matches nothing and falls back to
        /// the first item.
        /// </summary>
        private void cbMovePPHRateToShift_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMovePPHRateToShift.SelectedItem != null)
            {
                cbHolidayRateMoveTo.Items.Clear();
                CShift shift = (cbMovePPHRateToShift.SelectedItem as CShift);
                cbHolidayRateMoveTo.Items.Add(shift.SalaryMultiplier.ToString("f2"));
                cbHolidayRateMoveTo.Items.Add(shift.SalaryMultiplier_Overtime.ToString("f2"));
                cbHolidayRateMoveTo.SelectedItem = this.m_Shift.AddFixedHolidayHoursToRate.ToString("f2");
                if (cbHolidayRateMoveTo.SelectedItem == null)
                    cbHolidayRateMoveTo.SelectedIndex = 0;
            }
        }

    }
}
