/*
 * Dialog for creating or editing one file filter condition in three linked steps. The condition
 * kind chosen in the first list decides which operators and value types the next two lists offer.
 * The value type then decides which input controls ShowConditionValue shows and where it places
 * them. On OK, Validate_Values checks the input and writes it in a fixed text layout into the
 * hidden TXT_Final_Value box, and BT_OK_Click copies that text and the three selected codes into
 * the condition. When editing, the load handler runs this in reverse: it selects the stored codes
 * and has ShowConditionValue parse the stored text back into the controls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FilesProcessor
{
    public class Frm_Edit_Conditions : Form
    {
        /// <summary>
        /// Compared only against EditModes.ADD in the load handler; any other value makes the form
        /// show and edit the existing _Condition.
        /// </summary>
        private short _EditMode;

        private IContainer components;

        private ComboBox CBO_ConditonOperator;

        private TextBox TXT_ConditionValue;

        private ComboBox CBO_Conditon;

        private Button BT_OK;

        private Button BT_Cancel;

        private ComboBox CBO_ConditonValueType;

        private DateTimePicker DT_time;

        private DateTimePicker DT_Date;

        /// <summary>
        /// Holds the value text box and its unit label; it is moved onto the PNL_VAL_POS spot, or
        /// hidden, depending on the value type.
        /// </summary>
        private Panel PNL_Value;

        private Label LBL_Val_Unit;

        /// <summary>
        /// Hidden placeholder whose Left, Top, Width and Height give the spot where
        /// ShowConditionValue puts whichever value editor is active.
        /// </summary>
        private Panel PNL_VAL_POS;

        private GroupBox GB_Condition;

        /// <summary>
        /// Hidden box that receives the value text built by Validate_Values; BT_OK_Click copies it
        /// into the condition.
        /// </summary>
        private TextBox TXT_Final_Value;

        private Label LBL_Help;

        private Panel PNL_Time;

        private Label LBL_Time_Unit;
        /// <summary>
        /// Starts true and only BT_OK_Click sets it false, after validation passes, so closing the
        /// form any other way counts as a cancel.
        /// </summary>
        private bool _FrmCanceled = true;

        /// <summary>
        /// Receives the three codes and the value text only when OK succeeds; the caller reads it
        /// back through CurCondition.
        /// </summary>
        private FileFilterConditions _Condition = new FileFilterConditions();

        public bool FrmCanceled
        {
            get
            {
                return this._FrmCanceled;
            }
            set
            {
                this._FrmCanceled = value;
            }
        }

        public short EditMode
        {
            get
            {
                return this._EditMode;
            }
            set
            {
                this._EditMode = value;
            }
        }

        public FileFilterConditions CurCondition
        {
            get
            {
                return this._Condition;
            }
            set
            {
                this._Condition = value;
            }
        }

        public Frm_Edit_Conditions()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The condition list is filled on every load. In ADD mode the dependent lists are left
        /// empty. Otherwise the stored codes are selected in cascade order.
        /// </summary>
        private void Frm_Edit_Conditions_Load(object sender, EventArgs e)
        {
            this._FrmCanceled = true;
            this.Text = "File Processor System - Edit Condition";
            this.LBL_Help.Visible = false;
            this.Load_CBO_Conditons();
            // The -1 code matches no case in either loader, so both return right after clearing
            // their DataSource, leaving the operator and value-type lists empty until a condition
            // is picked.
            if (this._EditMode == EditModes.ADD)
            {
                this.CBO_Conditon.SelectedIndex = -1;
                this.Load_CBO_ConditonsOperator(-1);
                this.Load_CBO_ConditonValueType(-1);
                return;
            }
            // This must come first: its SelectedValueChanged handler fills the operator and
            // value-type lists, and the next two assignments can only select items that are
            // already there.
            this.CBO_Conditon.SelectedValue = this._Condition.condition.ToString();
            this.CBO_ConditonOperator.SelectedValue = this._Condition.ConditionOperator.ToString();
            // Selecting the value type fires its SelectedValueChanged handler, which redraws the
            // editor with a blank value, so the stored value has to be filled in after this line.
            this.CBO_ConditonValueType.SelectedValue = this._Condition.ConditionValueType.ToString();
            // Passing true makes ShowConditionValue parse the stored text into the date, time or
            // text controls, so that text must have the layout Validate_Values writes.
            this.ShowConditionValue(true, this._Condition.ConditionValue.ToString());
        }

        /// <summary>
        /// Runs for the button and for Esc, because the designer makes BT_Cancel the form's
        /// CancelButton; the condition is left untouched.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this._FrmCanceled = true;
            base.Close();
        }

        /// <summary>
        /// The string codes "0" to "4" are what CBO_Conditon_SelectedValueChanged converts with
        /// Convert.ToInt16 and passes to the two dependent loaders.
        /// </summary>
        private void Load_CBO_Conditons()
        {
            // Dropping the old binding first means DisplayMember and ValueMember are set while no
            // list is attached; the new list is bound last.
            this.CBO_Conditon.DataSource = null;
            ArrayList items = new ArrayList();
            items.Add(new CB_Txt_Val("0", "File Date"));
            items.Add(new CB_Txt_Val("1", "File Time"));
            items.Add(new CB_Txt_Val("2", "File Date Time"));
            items.Add(new CB_Txt_Val("3", "File Size"));
            items.Add(new CB_Txt_Val("4", "File Contens"));
            this.CBO_Conditon.DisplayMember = "Txt";
            this.CBO_Conditon.ValueMember = "Val";
            this.CBO_Conditon.SelectedIndex = -1;
            this.CBO_Conditon.DataSource = items;
        }

        private void BT_OK_Click(object sender, EventArgs e)
        {
            if (!this.Validate_Values())
            {
                return;
            }
            this._Condition.condition = Convert.ToInt16(this.CBO_Conditon.SelectedValue);
            this._Condition.ConditionOperator = Convert.ToInt16(this.CBO_ConditonOperator.SelectedValue);
            this._Condition.ConditionValueType = Convert.ToInt16(this.CBO_ConditonValueType.SelectedValue);
            this._Condition.ConditionValue = this.TXT_Final_Value.Text;
            // BT_OK sets no DialogResult, so this flag is the only way the caller can tell OK from
            // cancel.
            this._FrmCanceled = false;
            base.Close();
        }

        /// <summary>
        /// Every change of condition kind rebuilds both dependent lists, which throws away any
        /// operator and value type chosen before.
        /// </summary>
        private void CBO_Conditon_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the list is unbound or nothing is selected; skipping
            // that case keeps Convert.ToInt16 from seeing null.
            if (this.CBO_Conditon.SelectedValue != null)
            {
                this.Load_CBO_ConditonsOperator(Convert.ToInt16(this.CBO_Conditon.SelectedValue));
                this.Load_CBO_ConditonValueType(Convert.ToInt16(this.CBO_Conditon.SelectedValue));
            }
        }

        /// <summary>
        /// Maps the condition code to its operators: the date, time, date-time and size kinds share
        /// the six comparison codes "0"-"5", and the contents kind gets "6"-"7".
        /// </summary>
        private void Load_CBO_ConditonsOperator(short Cond)
        {
            this.CBO_ConditonOperator.DataSource = null;
            ArrayList items = new ArrayList();
            switch (Cond)
            {
                case ConditionsConstVal.FILE_DATE:
                case ConditionsConstVal.FILE_TIME:
                case ConditionsConstVal.FILE_DATETIME:
                case ConditionsConstVal.FILE_SIZE:
                    items.Add(new CB_Txt_Val("0", "is equal to"));
                    items.Add(new CB_Txt_Val("1", "is not equal to"));
                    items.Add(new CB_Txt_Val("2", "is less than"));
                    items.Add(new CB_Txt_Val("3", "is less than or equal to"));
                    items.Add(new CB_Txt_Val("4", "is greater than"));
                    items.Add(new CB_Txt_Val("5", "is greater than or equal to"));
                    break;
                case ConditionsConstVal.FILE_CONTENTS:
                    items.Add(new CB_Txt_Val("6", "contain"));
                    items.Add(new CB_Txt_Val("7", "does not contain"));
                    break;
                // An unknown code returns after the DataSource was cleared at the top, so the list
                // stays empty.
                default:
                    return;
            }
            this.CBO_ConditonOperator.DisplayMember = "Txt";
            this.CBO_ConditonOperator.ValueMember = "Val";
            this.CBO_ConditonOperator.SelectedIndex = -1;
            this.CBO_ConditonOperator.DataSource = items;
        }

        /// <summary>
        /// Each condition kind gets its own value-type codes: "0"-"3" date, "4"-"7" time, "8"-"11"
        /// date-time, "12"-"15" size units, "16"-"17" contents. Validate_Values and
        /// ShowConditionValue switch on these codes.
        /// </summary>
        private void Load_CBO_ConditonValueType(short Cond)
        {
            this.CBO_ConditonValueType.DataSource = null;
            ArrayList items = new ArrayList();
            switch (Cond)
            {
                case ConditionsConstVal.FILE_DATE:
                    items.Add(new CB_Txt_Val("0", "Date"));
                    items.Add(new CB_Txt_Val("1", "Current Date"));
                    items.Add(new CB_Txt_Val("2", "Current Date +"));
                    items.Add(new CB_Txt_Val("3", "Current Date -"));
                    break;
                case ConditionsConstVal.FILE_TIME:
                    items.Add(new CB_Txt_Val("4", "Time"));
                    items.Add(new CB_Txt_Val("5", "Current Time"));
                    items.Add(new CB_Txt_Val("6", "Current Time +"));
                    items.Add(new CB_Txt_Val("7", "Current Time -"));
                    break;
                case ConditionsConstVal.FILE_DATETIME:
                    items.Add(new CB_Txt_Val("8", "Date Time"));
                    items.Add(new CB_Txt_Val("9", "Current Date Time"));
                    items.Add(new CB_Txt_Val("10", "Current Date Time +"));
                    items.Add(new CB_Txt_Val("11", "Current Date Time -"));
                    break;
                case ConditionsConstVal.FILE_SIZE:
                    items.Add(new CB_Txt_Val("12", "Bytes"));
                    items.Add(new CB_Txt_Val("13", "KB"));
                    items.Add(new CB_Txt_Val("14", "MB"));
                    items.Add(new CB_Txt_Val("15", "GB"));
                    break;
                case ConditionsConstVal.FILE_CONTENTS:
                    items.Add(new CB_Txt_Val("16", "Text"));
                    items.Add(new CB_Txt_Val("17", "ASCII"));
                    break;
                // As in the operator loader, an unknown code leaves the list cleared and empty.
                default:
                    return;
            }
            this.CBO_ConditonValueType.DisplayMember = "Txt";
            this.CBO_ConditonValueType.ValueMember = "Val";
            this.CBO_ConditonValueType.SelectedIndex = -1;
            this.CBO_ConditonValueType.DataSource = items;
        }

        private void CBO_ConditonValueType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any change of value type redraws the editor from scratch with no value, so text typed
        /// for the previous type is lost.
        /// </summary>
        private void CBO_ConditonValueType_SelectedValueChanged(object sender, EventArgs e)
        {
            this.ShowConditionValue(false, "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. DT_Date, PNL_Time and TXT_Final_Value start near or past the group
        /// box's right edge, and DT_Date and TXT_Final_Value start hidden. ShowConditionValue moves
        /// the ones it needs onto PNL_VAL_POS and makes them visible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_Edit_Conditions));
            this.CBO_ConditonOperator = new ComboBox();
            this.TXT_ConditionValue = new TextBox();
            this.CBO_Conditon = new ComboBox();
            this.BT_OK = new Button();
            this.BT_Cancel = new Button();
            this.CBO_ConditonValueType = new ComboBox();
            this.DT_time = new DateTimePicker();
            this.DT_Date = new DateTimePicker();
            this.PNL_Value = new Panel();
            this.LBL_Val_Unit = new Label();
            this.PNL_VAL_POS = new Panel();
            this.GB_Condition = new GroupBox();
            this.PNL_Time = new Panel();
            this.LBL_Time_Unit = new Label();
            this.LBL_Help = new Label();
            this.TXT_Final_Value = new TextBox();
            this.PNL_Value.SuspendLayout();
            this.GB_Condition.SuspendLayout();
            this.PNL_Time.SuspendLayout();
            base.SuspendLayout();
            this.CBO_ConditonOperator.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CBO_ConditonOperator.FormattingEnabled = true;
            this.CBO_ConditonOperator.ImeMode = ImeMode.NoControl;
            this.CBO_ConditonOperator.Location = new System.Drawing.Point(14, 56);
            this.CBO_ConditonOperator.Name = "CBO_ConditonOperator";
            this.CBO_ConditonOperator.Size = new System.Drawing.Size(338, 21);
            this.CBO_ConditonOperator.TabIndex = 21;
            this.TXT_ConditionValue.Location = new System.Drawing.Point(0, 0);
            this.TXT_ConditionValue.Name = "TXT_ConditionValue";
            this.TXT_ConditionValue.Size = new System.Drawing.Size(75, 20);
            this.TXT_ConditionValue.TabIndex = 20;
            this.CBO_Conditon.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CBO_Conditon.FormattingEnabled = true;
            this.CBO_Conditon.ImeMode = ImeMode.NoControl;
            this.CBO_Conditon.Location = new System.Drawing.Point(14, 30);
            this.CBO_Conditon.Name = "CBO_Conditon";
            this.CBO_Conditon.Size = new System.Drawing.Size(338, 21);
            this.CBO_Conditon.TabIndex = 1;
            this.CBO_Conditon.SelectedValueChanged += new EventHandler(this.CBO_Conditon_SelectedValueChanged);
            this.BT_OK.Location = new System.Drawing.Point(221, 236);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(75, 23);
            this.BT_OK.TabIndex = 22;
            this.BT_OK.Text = "OK";
            this.BT_OK.UseVisualStyleBackColor = true;
            this.BT_OK.Click += new EventHandler(this.BT_OK_Click);
            this.BT_Cancel.DialogResult = DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(302, 236);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 23;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = true;
            this.BT_Cancel.Click += new EventHandler(this.BT_Cancel_Click);
            this.CBO_ConditonValueType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CBO_ConditonValueType.FormattingEnabled = true;
            this.CBO_ConditonValueType.ImeMode = ImeMode.NoControl;
            this.CBO_ConditonValueType.Location = new System.Drawing.Point(14, 84);
            this.CBO_ConditonValueType.Name = "CBO_ConditonValueType";
            this.CBO_ConditonValueType.Size = new System.Drawing.Size(338, 21);
            this.CBO_ConditonValueType.TabIndex = 24;
            this.CBO_ConditonValueType.SelectedValueChanged += new EventHandler(this.CBO_ConditonValueType_SelectedValueChanged);
            this.DT_time.Format = DateTimePickerFormat.Time;
            this.DT_time.Location = new System.Drawing.Point(0, 0);
            this.DT_time.Name = "DT_time";
            this.DT_time.ShowUpDown = true;
            this.DT_time.Size = new System.Drawing.Size(67, 20);
            this.DT_time.TabIndex = 25;
            this.DT_Date.Format = DateTimePickerFormat.Short;
            this.DT_Date.Location = new System.Drawing.Point(361, 3);
            this.DT_Date.Name = "DT_Date";
            this.DT_Date.Size = new System.Drawing.Size(77, 20);
            this.DT_Date.TabIndex = 27;
            this.DT_Date.Visible = false;
            this.PNL_Value.Controls.Add(this.LBL_Val_Unit);
            this.PNL_Value.Controls.Add(this.TXT_ConditionValue);
            this.PNL_Value.Location = new System.Drawing.Point(14, 19);
            this.PNL_Value.Name = "PNL_Value";
            this.PNL_Value.Size = new System.Drawing.Size(338, 24);
            this.PNL_Value.TabIndex = 28;
            this.LBL_Val_Unit.AutoSize = true;
            this.LBL_Val_Unit.Location = new System.Drawing.Point(78, 3);
            this.LBL_Val_Unit.Name = "LBL_Val_Unit";
            this.LBL_Val_Unit.Size = new System.Drawing.Size(72, 13);
            this.LBL_Val_Unit.TabIndex = 21;
            this.LBL_Val_Unit.Text = "LBL_Val_Unit";
            this.PNL_VAL_POS.Location = new System.Drawing.Point(14, 111);
            this.PNL_VAL_POS.Name = "PNL_VAL_POS";
            this.PNL_VAL_POS.Size = new System.Drawing.Size(338, 45);
            this.PNL_VAL_POS.TabIndex = 22;
            this.PNL_VAL_POS.Visible = false;
            this.GB_Condition.Controls.Add(this.PNL_Time);
            this.GB_Condition.Controls.Add(this.LBL_Help);
            this.GB_Condition.Controls.Add(this.TXT_Final_Value);
            this.GB_Condition.Controls.Add(this.CBO_Conditon);
            this.GB_Condition.Controls.Add(this.PNL_Value);
            this.GB_Condition.Controls.Add(this.CBO_ConditonOperator);
            this.GB_Condition.Controls.Add(this.PNL_VAL_POS);
            this.GB_Condition.Controls.Add(this.DT_Date);
            this.GB_Condition.Controls.Add(this.CBO_ConditonValueType);
            this.GB_Condition.Location = new System.Drawing.Point(12, 19);
            this.GB_Condition.Name = "GB_Condition";
            this.GB_Condition.Size = new System.Drawing.Size(365, 207);
            this.GB_Condition.TabIndex = 29;
            this.GB_Condition.TabStop = false;
            this.GB_Condition.Text = "Condition";
            this.PNL_Time.Controls.Add(this.LBL_Time_Unit);
            this.PNL_Time.Controls.Add(this.DT_time);
            this.PNL_Time.Location = new System.Drawing.Point(358, 22);
            this.PNL_Time.Name = "PNL_Time";
            this.PNL_Time.Size = new System.Drawing.Size(238, 20);
            this.PNL_Time.TabIndex = 31;
            this.LBL_Time_Unit.AutoSize = true;
            this.LBL_Time_Unit.Location = new System.Drawing.Point(68, 4);
            this.LBL_Time_Unit.Name = "LBL_Time_Unit";
            this.LBL_Time_Unit.Size = new System.Drawing.Size(80, 13);
            this.LBL_Time_Unit.TabIndex = 26;
            this.LBL_Time_Unit.Text = "LBL_Time_Unit";
            this.LBL_Help.BorderStyle = BorderStyle.Fixed3D;
            this.LBL_Help.ForeColor = System.Drawing.Color.Navy;
            this.LBL_Help.Location = new System.Drawing.Point(14, 163);
            this.LBL_Help.Name = "LBL_Help";
            this.LBL_Help.Size = new System.Drawing.Size(338, 30);
            this.LBL_Help.TabIndex = 30;
            this.LBL_Help.Text = "label1";
            this.TXT_Final_Value.Location = new System.Drawing.Point(361, 48);
            this.TXT_Final_Value.Multiline = true;
            this.TXT_Final_Value.Name = "TXT_Final_Value";
            this.TXT_Final_Value.Size = new System.Drawing.Size(129, 46);
            this.TXT_Final_Value.TabIndex = 30;
            this.TXT_Final_Value.Visible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.BT_Cancel;
            base.ClientSize = new System.Drawing.Size(389, 271);
            base.Controls.Add(this.GB_Condition);
            base.Controls.Add(this.BT_Cancel);
            base.Controls.Add(this.BT_OK);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Frm_Edit_Conditions";
            base.ShowInTaskbar = false;
            this.Text = "Frm_Edit_Conditions";
            base.Load += new EventHandler(this.Frm_Edit_Conditions_Load);
            this.PNL_Value.ResumeLayout(false);
            this.PNL_Value.PerformLayout();
            this.GB_Condition.ResumeLayout(false);
            this.GB_Condition.PerformLayout();
            this.PNL_Time.ResumeLayout(false);
            this.PNL_Time.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Checks the input for the selected value type and writes the stored text into
        /// TXT_Final_Value. It returns false, after a message and focusing the faulty control, when
        /// the input is rejected.
        /// </summary>
        private bool Validate_Values()
        {
            // With no value type selected, the condition is incomplete; this also catches the case
            // where no condition kind was picked, since that list then stays empty.
            if (this.CBO_ConditonValueType.SelectedValue == null)
            {
                MessageBox.Show("Invalid Condition !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            short valueType = Convert.ToInt16(this.CBO_ConditonValueType.SelectedValue);
            DateTime date = this.DT_Date.Value;
            DateTime time = this.DT_time.Value;
            // Only hour, minute and second are tested; the date part of DT_time is ignored. A zero
            // offset is rejected by the relative-time cases.
            bool timeIsZero = time.Hour == 0 && time.Minute == 0 && time.Second == 0;
            // Builds the yyyy-MM-dd text that ShowConditionValue later reads back with
            // Substring(0,4), (5,2) and (8,2); for example 5 March 2024 becomes "2024-03-05".
            string dateText = date.Year.ToString() + "-" + date.Month.ToString("00") + "-" + date.Day.ToString("00");
            string timeText = time.Hour.ToString("00") + ":" + time.Minute.ToString("00") + ":" + time.Second.ToString("00");
            string text = this.TXT_ConditionValue.Text.Trim();
            switch (valueType)
            {
                // A fixed date is stored as dateText alone; the time picker is not consulted.
                case ConditionsValTypeConstVal.SPECIFIED_DATE:
                    {
                        this.TXT_Final_Value.Text = dateText;
                        return true;
                    }
                // The three "current" types need no value, so an empty string is stored.
                case ConditionsValTypeConstVal.CURDATE:
                case ConditionsValTypeConstVal.CURTIME:
                case ConditionsValTypeConstVal.CURDATETIME:
                    {
                        this.TXT_Final_Value.Text = "";
                        return true;
                    }
                case ConditionsValTypeConstVal.CURDATE_PLUS:
                case ConditionsValTypeConstVal.CURDATE_MINUS:
                    {
                        short days;
                        // Accepts up to four characters that parse as a nonzero short, so "7",
                        // "-30" and "9999" pass, while "0", "" and "12345" fail. A negative count
                        // is not rejected here.
                        if (text.Length <= 4 && short.TryParse(text, out days) && days != 0)
                        {
                            this.TXT_Final_Value.Text = text;
                            return true;
                        }
                        this.TXT_ConditionValue.SelectAll();
                        this.TXT_ConditionValue.Focus();
                        MessageBox.Show("Invalid number of days !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                case ConditionsValTypeConstVal.SPECIFIED_TIME:
                    {
                        this.TXT_Final_Value.Text = timeText;
                        return true;
                    }
                // A relative time is stored as HH:mm:ss. It must be nonzero, so 00:00:00 is
                // refused and 01:30:00 is stored as "01:30:00".
                case ConditionsValTypeConstVal.CURTIME_PLUS:
                case ConditionsValTypeConstVal.CURTIME_MINUS:
                    {
                        if (timeIsZero)
                        {
                            this.DT_time.Focus();
                            MessageBox.Show("Invalid time !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                        this.TXT_Final_Value.Text = timeText;
                        return true;
                    }
                // Stored as "yyyy-MM-dd HH:mm:ss", the 19-character layout whose fixed offsets
                // ShowConditionValue reads.
                case ConditionsValTypeConstVal.SPECIFIED_DATETIME:
                    {
                        this.TXT_Final_Value.Text = dateText + " " + timeText;
                        return true;
                    }
                case ConditionsValTypeConstVal.CURDATETIME_PLUS:
                case ConditionsValTypeConstVal.CURDATETIME_MINUS:
                    {
                        // Starts at 0 so an empty days box counts as zero days.
                        short dayCount = 0;
                        // The days box may be empty or hold a short of up to four characters;
                        // short.TryParse fails on "" and leaves dayCount at 0, and then the text
                        // == "" test lets it through.
                        if (text.Length <= 4 && (short.TryParse(text, out dayCount) || text == ""))
                        {
                            // At least one part must be nonzero: "" with 00:00:00 is refused, ""
                            // with 02:00:00 passes, and "3" with 00:00:00 passes.
                            if (dayCount != 0 || !timeIsZero)
                            {
                                // Stored as days, "<>", then time, for example "3<>01:30:00" or
                                // "<>02:00:00"; ShowConditionValue splits at the first "<>".
                                this.TXT_Final_Value.Text = text + "<>" + timeText;
                                return true;
                            }
                        }
                        this.TXT_ConditionValue.SelectAll();
                        this.TXT_ConditionValue.Focus();
                        MessageBox.Show("Invalid number of days or time !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                // The four unit types share one check. Any text int.TryParse accepts is stored as
                // typed, and the unit is kept only in the value-type code.
                case ConditionsValTypeConstVal.BYTES:
                case ConditionsValTypeConstVal.KB:
                case ConditionsValTypeConstVal.MB:
                case ConditionsValTypeConstVal.GB:
                    {
                        int size;
                        if (!int.TryParse(text, out size))
                        {
                            this.TXT_ConditionValue.SelectAll();
                            this.TXT_ConditionValue.Focus();
                            MessageBox.Show("Invalid file size !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                        this.TXT_Final_Value.Text = text;
                        return true;
                    }
                case ConditionsValTypeConstVal.TEXT:
                    {
                        if (text.Length != 0)
                        {
                            this.TXT_Final_Value.Text = text;
                            return true;
                        }
                        this.TXT_ConditionValue.SelectAll();
                        this.TXT_ConditionValue.Focus();
                        MessageBox.Show("Invalid Text !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                // Expects codes separated by ";", each an integer from 1 to 255; "13;10" passes,
                // while "13;;10" fails at item 2 because the empty item does not parse.
                case ConditionsValTypeConstVal.ASCII:
                    {
                        int position = 0;
                        bool valid = text.Length != 0;
                        if (valid)
                        {
                            // position counts items from 1 and stops on the first bad one, so the
                            // message can say which item failed.
                            foreach (string code in text.Split(new char[] { ';' }))
                            {
                                position++;
                                int ascii;
                                if (!int.TryParse(code, out ascii) || ascii <= 0 || ascii > 255)
                                {
                                    valid = false;
                                    break;
                                }
                            }
                        }
                        if (valid)
                        {
                            this.TXT_Final_Value.Text = text;
                            return true;
                        }
                        this.TXT_ConditionValue.SelectAll();
                        this.TXT_ConditionValue.Focus();
                        string message = "Invalid ASCII Code !";
                        // position stays 0 only when the text is empty and the loop never ran;
                        // then the message omits the item number.
                        if (position > 0)
                        {
                            message = message + "\r" + "Pos Nº" + position;
                        }
                        MessageBox.Show(message, "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                // An unrecognised value-type code is rejected without any message.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Resets every value control to a neutral state, then shows and places only the controls
        /// for the selected value type. With ShowVal true it also parses Val, which must be in the
        /// layout Validate_Values writes, into them.
        /// </summary>
        private void ShowConditionValue(bool ShowVal, string Val)
        {
            this.PNL_Time.Visible = false;
            this.DT_Date.Visible = false;
            this.PNL_Value.Visible = false;
            // Matching the date picker's height and turning Multiline off undo the larger
            // multiline box left by the text and ASCII cases.
            this.TXT_ConditionValue.Height = this.DT_Date.Height;
            this.TXT_ConditionValue.Multiline = false;
            // The combined days-and-time case moves PNL_Time inside PNL_Value; putting it back
            // here keeps it from staying inside a hidden panel when another type is chosen.
            this.PNL_Time.Parent = this.GB_Condition;
            this.TXT_ConditionValue.Width = 75;
            this.LBL_Help.Text = "";
            this.LBL_Help.Visible = true;
            // Undoes the four-character limit set by the day-offset cases.
            this.TXT_ConditionValue.MaxLength = 32000;
            // Keeping only the date part sets the time picker to 00:00:00, which the relative-time
            // checks treat as no offset.
            this.DT_time.Value = this.DT_time.Value.Date;
            this.LBL_Time_Unit.Text = "";
            this.TXT_ConditionValue.Text = "";
            // With no value type selected, every editor stays hidden and only the empty help label
            // is shown.
            if (this.CBO_ConditonValueType.SelectedValue == null)
            {
                return;
            }
            short valueType = Convert.ToInt16(this.CBO_ConditonValueType.SelectedValue);
            switch (valueType)
            {
                case ConditionsValTypeConstVal.SPECIFIED_DATE:
                    {
                        // The date picker is moved onto the placeholder's spot; its designer
                        // position is off to the right.
                        this.DT_Date.Left = this.PNL_VAL_POS.Left;
                        this.DT_Date.Top = this.PNL_VAL_POS.Top;
                        if (ShowVal)
                        {
                            // Reads year, month and day at offsets 0, 5 and 8; for "2024-03-05"
                            // that gives 2024, 3 and 5.
                            this.DT_Date.Value = new DateTime(Convert.ToInt16(Val.Substring(0, 4)), Convert.ToInt16(Val.Substring(5, 2)), Convert.ToInt16(Val.Substring(8, 2)));
                        }
                        this.LBL_Help.Text = "Indicate Date";
                        this.LBL_Help.Visible = true;
                        this.DT_Date.Visible = true;
                        break;
                    }
                case ConditionsValTypeConstVal.CURDATE_PLUS:
                case ConditionsValTypeConstVal.CURDATE_MINUS:
                    {
                        // The four-character limit matches the Length <= 4 check in
                        // Validate_Values.
                        this.TXT_ConditionValue.MaxLength = 4;
                        this.PNL_Value.Left = this.PNL_VAL_POS.Left;
                        this.PNL_Value.Top = this.PNL_VAL_POS.Top;
                        this.LBL_Val_Unit.Text = "Days";
                        if (ShowVal)
                        {
                            this.TXT_ConditionValue.Text = Val;
                        }
                        this.LBL_Help.Text = "Indicate Number of days";
                        this.LBL_Help.Visible = true;
                        this.PNL_Value.Visible = true;
                        break;
                    }
                case ConditionsValTypeConstVal.SPECIFIED_TIME:
                case ConditionsValTypeConstVal.CURTIME_PLUS:
                case ConditionsValTypeConstVal.CURTIME_MINUS:
                    {
                        // A fixed time shows no unit label, while the relative types label the
                        // picker as a duration.
                        if (valueType != ConditionsValTypeConstVal.SPECIFIED_TIME)
                        {
                            this.LBL_Time_Unit.Text = "Hours:Minutes:Seconds";
                        }
                        this.PNL_Time.Left = this.PNL_VAL_POS.Left;
                        this.PNL_Time.Top = this.PNL_VAL_POS.Top;
                        if (ShowVal)
                        {
                            // Only the time part matters; the fixed 2000-01-01 date is ignored,
                            // since validation reads just hour, minute and second.
                            this.DT_time.Value = new DateTime(2000, 1, 1, Convert.ToInt16(Val.Substring(0, 2)), Convert.ToInt16(Val.Substring(3, 2)), Convert.ToInt16(Val.Substring(6, 2)));
                        }
                        this.LBL_Help.Text = "Indicate Time";
                        this.LBL_Help.Visible = true;
                        this.PNL_Time.Visible = true;
                        break;
                    }
                case ConditionsValTypeConstVal.SPECIFIED_DATETIME:
                    {
                        this.DT_Date.Left = this.PNL_VAL_POS.Left;
                        this.DT_Date.Top = this.PNL_VAL_POS.Top;
                        // The time panel goes 5 pixels to the right of the date picker on the same
                        // row.
                        this.PNL_Time.Left = this.DT_Date.Left + this.DT_Date.Width + 5;
                        this.PNL_Time.Top = this.PNL_VAL_POS.Top;
                        if (ShowVal)
                        {
                            DateTime date = new DateTime(Convert.ToInt16(Val.Substring(0, 4)), Convert.ToInt16(Val.Substring(5, 2)), Convert.ToInt16(Val.Substring(8, 2)));
                            DateTime time = new DateTime(2000, 1, 1, Convert.ToInt16(Val.Substring(11, 2)), Convert.ToInt16(Val.Substring(14, 2)), Convert.ToInt16(Val.Substring(17, 2)));
                            this.DT_Date.Value = date;
                            this.DT_time.Value = time;
                        }
                        this.LBL_Help.Text = "Indicate Date and Time";
                        this.LBL_Help.Visible = true;
                        this.DT_Date.Visible = true;
                        this.PNL_Time.Visible = true;
                        break;
                    }
                case ConditionsValTypeConstVal.CURDATETIME_PLUS:
                case ConditionsValTypeConstVal.CURDATETIME_MINUS:
                    {
                        this.PNL_Value.Left = this.PNL_VAL_POS.Left;
                        this.PNL_Value.Top = this.PNL_VAL_POS.Top;
                        this.TXT_ConditionValue.MaxLength = 4;
                        this.LBL_Val_Unit.Text = "Days  And";
                        // PNL_Time becomes a child of PNL_Value so it moves with it, placed after
                        // the unit label at that panel's top.
                        this.PNL_Time.Parent = this.PNL_Value;
                        this.PNL_Time.Left = this.LBL_Val_Unit.Left + this.LBL_Val_Unit.Width + 5;
                        this.PNL_Time.Top = 0;
                        if (ShowVal)
                        {
                            // IndexOf finds the first "<>"; for "<>02:00:00" it returns 0, so the
                            // days text is empty and the time starts at index 2.
                            int separatorIndex = Val.IndexOf("<>");
                            string days = Val.Substring(0, separatorIndex);
                            // Reads the eight HH:mm:ss characters after the separator;
                            // "3<>01:30:00" gives "01:30:00".
                            string timePart = Val.Substring(separatorIndex + 2, 8);
                            DateTime time = new DateTime(2000, 1, 1, Convert.ToInt16(timePart.Substring(0, 2)), Convert.ToInt16(timePart.Substring(3, 2)), Convert.ToInt16(timePart.Substring(6, 2)));
                            this.TXT_ConditionValue.Text = days;
                            this.DT_time.Value = time;
                        }
                        this.LBL_Help.Text = "Indicate Number of days and Number of Hours:Minutes:Seconds";
                        this.LBL_Help.Visible = true;
                        this.LBL_Time_Unit.Text = "Hours:Minutes:Seconds";
                        this.PNL_Time.Visible = true;
                        this.PNL_Value.Visible = true;
                        break;
                    }
                case ConditionsValTypeConstVal.BYTES:
                case ConditionsValTypeConstVal.KB:
                case ConditionsValTypeConstVal.MB:
                case ConditionsValTypeConstVal.GB:
                    {
                        this.PNL_Value.Left = this.PNL_VAL_POS.Left;
                        this.PNL_Value.Top = this.PNL_VAL_POS.Top;
                        this.LBL_Val_Unit.Text = "";
                        if (ShowVal)
                        {
                            this.TXT_ConditionValue.Text = Val;
                        }
                        this.LBL_Help.Text = "Indicate Size";
                        this.LBL_Help.Visible = true;
                        this.PNL_Value.Visible = true;
                        break;
                    }
                case ConditionsValTypeConstVal.TEXT:
                case ConditionsValTypeConstVal.ASCII:
                    {
                        this.PNL_Value.Left = this.PNL_VAL_POS.Left;
                        this.PNL_Value.Top = this.PNL_VAL_POS.Top;
                        // The text and ASCII types use a multiline box that fills the whole
                        // placeholder, and PNL_Value is enlarged to hold it.
                        this.TXT_ConditionValue.Width = this.PNL_VAL_POS.Width;
                        this.TXT_ConditionValue.Multiline = true;
                        this.TXT_ConditionValue.Height = this.PNL_VAL_POS.Height;
                        this.PNL_Value.Height = this.PNL_VAL_POS.Height;
                        this.LBL_Val_Unit.Text = "";
                        if (ShowVal)
                        {
                            this.TXT_ConditionValue.Text = Val;
                        }
                        if (valueType == ConditionsValTypeConstVal.TEXT)
                        {
                            this.LBL_Help.Text = "Indicate Text";
                        }
                        else
                        {
                            this.LBL_Help.Text = "Indicate ASCII Code(s) separated by \";\". Exemple: 13;10 = Carriage Return Line Feed.";
                        }
                        this.LBL_Help.Visible = true;
                        this.PNL_Value.Visible = true;
                        break;
                    }
                default:
                    break;
            }
        }
    }
}
