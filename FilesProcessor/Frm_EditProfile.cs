/*
 * Builds a modal Windows Forms dialog that creates or edits one Profile: a description, a working
 * directory, file-name patterns, match conditions, one action with its target values and two
 * error-handling choices. The caller sets CurProfile (plus CurProfileN and EditMode when adding)
 * before showing it, and the Load handler fills three bound combo boxes, then either blanks the
 * controls or copies the profile into them. Panels for each action are stacked at one anchor spot
 * and only the one for the chosen action is shown. OK runs four validations in order and writes
 * back to the profile only when all pass, while condition edits go straight into the profile's
 * list as they happen.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace FilesProcessor
{
    /// <summary>
    /// Dialog whose result is read back through FrmCanceled and CurProfile after ShowDialog
    /// returns; it changes the Profile object it was handed rather than returning a new one.
    /// </summary>
    public class Frm_EditProfile : Form
    {
        
        public Frm_EditProfile()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Starts true and is set false only at the end of a successful OK, so closing the window
        /// any other way reports a cancel.
        /// </summary>
        private bool _FrmCanceled = true;
        /// <summary>
        /// The profile being edited; it must be set before the form loads, because the Load handler
        /// reads its ID at once.
        /// </summary>
        private Profile _Profile;
        /// <summary>
        /// Compared against EditModes.ADD in the OK handler to decide whether the profile receives
        /// CurProfileN as its ID.
        /// </summary>
        private short _EditMode;
        /// <summary>
        /// ID given to the profile on OK, and only in add mode; in edit mode the existing ID is
        /// kept.
        /// </summary>
        private short _CurProfileN;
        /// <summary>
        /// Empty condition list handed to a profile whose ID is 0, so the Add, Edit and Delete
        /// condition buttons have a list to work on.
        /// </summary>
        List<FileFilterConditions> TemFCond = new List<FileFilterConditions>();

        /// <summary>
        /// Read by the caller after the dialog closes; true means the profile fields from the main
        /// controls were not written.
        /// </summary>
        public Boolean FrmCanceled
        {
            get { return _FrmCanceled; }
            set { _FrmCanceled = value; }
        }
        public Profile CurProfile
        {
            get { return _Profile; }
            set { _Profile = value; }
        }
        public short CurProfileN
        {
            get { return _CurProfileN; }
            set { _CurProfileN = value; }
        }
        public short EditMode
        {
            get { return _EditMode; }
            set { _EditMode = value; }
        }

        /// <summary>
        /// Marks the dialog as canceled and closes it; the profile's conditions list keeps any
        /// changes already made through the condition buttons.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            _FrmCanceled = true;
            this.Close();
        }

        /// <summary>
        /// Runs the checks in a fixed order (profile, action values, error option, destination-file
        /// option) and returns at the first failure, so the profile is not touched unless all four
        /// pass.
        /// </summary>
        private void BT_OK_Click(object sender, EventArgs e)
        {
            if (!Validate_Profile())
            {
                return;
            }
            // Besides checking, this call writes the packed action value into the hidden
            // TXT_Action_Final_Value that is read further down, so it must run before ActionValue
            // is assigned.
            if (!Validate_ActionValues())
            {
                return;
            }
            if (!Validate_If_ErrorOcurrs())
            {
                return;
            }
            if (!Validate_If_DestFileExists())
            {
                return;
            }
                        
            // Only a new profile takes CurProfileN as its ID.
            if (_EditMode == EditModes.ADD)
            {
                _Profile.ID = _CurProfileN;
            }
            _Profile.Name = TXT_Description.Text;
            _Profile.WorkDir = TXT_WorkDir.Text;
            // Rebuilds FilesFilter as a new array in list-view order; with patterns "*.txt" and
            // "*.log" it becomes a two-element array holding those strings in that order.
            short CountF = (short)LViewFileFilter.Items.Count;
            short i = 0;
            _Profile.FilesFilter = new string[CountF];
            for (i = 0; i < CountF; i++)
            {
                _Profile.FilesFilter[i] = LViewFileFilter.Items[i].Text;
            }
            // The combo values are the ToString of the action constants, so converting back gives
            // the numeric action code.
            _Profile.Action = Convert.ToInt16(CBO_Action.SelectedValue);
            // Holds either a single value or "directory<>name", as packed by
            // Validate_ActionValues.
            _Profile.ActionValue = TXT_Action_Final_Value.Text;
            _Profile.active = CHK_Active.Checked;
            _Profile.IncludSubDir = CHK_Inc_SubDirs.Checked;
            // If nothing is selected SelectedValue is null, and Convert.ToInt16 turns null into 0.
            _Profile.IfErrorOcurrs = Convert.ToInt16(CBO_IfErrorOcurres.SelectedValue);
            // When the action hides the destination-file panel, its combo may have no selection,
            // in which case this stores 0.
            _Profile.IfDestFileExists = Convert.ToInt16(CBO_IfDestFileExists.SelectedValue);
            _FrmCanceled = false;
            this.Close();
        }
        /// <summary>
        /// Rejects a blank description or working directory (after trimming) and focuses the faulty
        /// box; a directory that does not exist is accepted if the user answers Yes.
        /// </summary>
        private Boolean Validate_Profile()
        {

            if (TXT_Description.Text.Trim().Length == 0)
            {
                TXT_Description.Focus();
                MessageBox.Show("Invalid Profile Description !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            string s = TXT_WorkDir.Text.Trim();
            if (s.Length == 0)
            {
                TXT_WorkDir.Focus();
                MessageBox.Show("Invalid Working Directory !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (!Directory.Exists(s))
            {
                // Convert.ToChar(13) is a carriage return that puts "Continue ?" on its own line
                // in the message box.
                DialogResult ret = MessageBox.Show("Working Directory not found !" + Convert.ToChar(13) + "Continue ?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (ret == DialogResult.No)
                {
                    TXT_WorkDir.SelectAll();
                    TXT_WorkDir.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads the three combo boxes before setting any selection, because SelectedValue can only
        /// pick an item once the DataSource is bound.
        /// </summary>
        private void Frm_EditProfile_Load(object sender, EventArgs e)
        {
            this.Text = "File Processor System - Edit Profile";
            _FrmCanceled = true;
            Load_CBOActions();
            Load_CBO_IfErrorOcurres();
            Load_CBO_IfDestFileExists();

            // An ID of 0 is treated as a new profile; every other value loads the existing profile
            // into the controls.
            if (_Profile.ID == 0) // New Profile
            {
                TXT_Description.Text = "";
                TXT_WorkDir.Text = "";
                // Clearing both the value and the index leaves the action combo with no item
                // chosen, so the user must pick one before OK passes Validate_ActionValues.
                CBO_Action.SelectedValue = "";
                CBO_Action.SelectedIndex = -1;
                // The new profile now shares the form's TemFCond list, so conditions added through
                // the buttons land in it.
                _Profile.FCondition = TemFCond;
                // A new profile starts with the single pattern "*.*".
                LViewFileFilter.Items.Add("*.*");
                // Presets the error option to ignoring the file; the destination-file combo stays
                // unselected.
                CBO_IfErrorOcurres.SelectedValue = IFErrorOccursConstVal.IGNORE_FILE.ToString();
                CHK_Active.Checked = true;
                CHK_Inc_SubDirs.Checked = false;

            }
            else
            {
                TXT_Description.Text = _Profile.Name;
                CHK_Active.Checked = _Profile.active;
                TXT_WorkDir.Text = _Profile.WorkDir;
                CHK_Inc_SubDirs.Checked = _Profile.IncludSubDir;

                // GetUpperBound(0) is the last index, so the loop uses <=; an array of three
                // patterns gives 2 and adds items 0 to 2, and an empty array gives -1 and adds
                // nothing.
                short cfilters = (short)_Profile.FilesFilter.GetUpperBound(0);
                short j = 0;
                for (j = 0; j <= cfilters; j++)
                {
                    LViewFileFilter.Items.Add(_Profile.FilesFilter[j]);
                }
                Load_LViewConditions();
                // Setting the action fires SelectedValueChanged, which clears all action text
                // boxes, so the stored values must be shown afterwards by the next line.
                CBO_Action.SelectedValue = _Profile.Action.ToString();
                // Passes true so ShowActionValue fills the panel of the selected action from the
                // stored ActionValue.
                ShowActionValue(true, _Profile.ActionValue.ToString());
                CBO_IfErrorOcurres.SelectedValue = _Profile.IfErrorOcurrs.ToString();
                CBO_IfDestFileExists.SelectedValue = _Profile.IfDestFileExists.ToString();
            }
        }

        /// <summary>
        /// Opens the folder picker at the current working directory and replaces the text only on
        /// OK.
        /// </summary>
        private void BT_BrowseWorkDir_Click(object sender, EventArgs e)
        {
            FBrowserDialog.SelectedPath = TXT_WorkDir.Text;
            if (FBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                TXT_WorkDir.Text = FBrowserDialog.SelectedPath;
            }
        }
        /// <summary>
        /// Rebuilds the conditions list view from _Profile.FCondition, one row per condition in
        /// list order, so row indexes match list indexes for the Edit and Delete handlers.
        /// </summary>
        private void Load_LViewConditions()
        {
            // Read once, so the loop covers the count at entry; an empty list leaves the list view
            // cleared.
            Int32 NConditions = _Profile.FCondition.Count;
	        Int32 i;
	        string ConditionText="";
	        string ConditionVal="";

            LViewConditions.Items.Clear();
	        for (i=0;i<=(NConditions-1);i++)
	        {
		        // Each row text is built as subject, operator, value kind, then the value;
		        // FILE_SIZE, GREATER, KB and "100" give "File Size is greater than KB 100".
		        ConditionText="";		
		        ConditionVal=_Profile.FCondition[i].ConditionValue;
		        // A code not matched by a case adds nothing, leaving that part of the row text
		        // empty.
		        switch(_Profile.FCondition[i].condition)
		        {
			        case ConditionsConstVal.FILE_DATE:
				        ConditionText="File Date";
				        break;
			        case ConditionsConstVal.FILE_TIME:
				        ConditionText="File Time";
				        break;
			        case ConditionsConstVal.FILE_DATETIME:
				        ConditionText="File Date Time";
				        break;
			        case ConditionsConstVal.FILE_SIZE:		
				        ConditionText="File Size";
				        break;
			        case ConditionsConstVal.FILE_CONTENTS:		
				        ConditionText="File Contens";
				        break;
		        }
		        switch(_Profile.FCondition[i].ConditionOperator)
		        {
			        case ConditionsOperConstVal.EQUALS:
				        ConditionText=ConditionText+" is equal to";
				        break;
			        case ConditionsOperConstVal.NOT_EQUAL:
				        ConditionText=ConditionText+" is not equal to";
				        break;
			        case ConditionsOperConstVal.LESS:	
				        ConditionText=ConditionText+" is less than";
				        break;
			        case ConditionsOperConstVal.LESS_EQUAL:	
				        ConditionText=ConditionText+" is less than or equal to";
				        break;
			        case ConditionsOperConstVal.GREATER:		
				        ConditionText=ConditionText+" is greater than";
				        break;
			        case ConditionsOperConstVal.GREATER_EQUAL:	
				        ConditionText=ConditionText+" is greater than or equal to";
				        break;
			        case ConditionsOperConstVal.FILE_CONTAIN:		
				        ConditionText=ConditionText+" contain";
				        break;
			        case ConditionsOperConstVal.FILE_NOT_CONTAIN:	
				        ConditionText=ConditionText+" does not contain";
				        break;
		        }
		        switch(_Profile.FCondition[i].ConditionValueType)
		        {
			        case ConditionsValTypeConstVal.SPECIFIED_DATE:
				        ConditionText=ConditionText+" Date";
				        break;
			        case ConditionsValTypeConstVal.CURDATE:
				        ConditionText=ConditionText+" Current Date";
				        break;
			        // For day offsets the unit is added after the value, so "5" shows as "Current
			        // Date + 5 Days".
			        case ConditionsValTypeConstVal.CURDATE_PLUS:
				        ConditionText=ConditionText+" Current Date +";
				        ConditionVal=ConditionVal+" Days";
				        break;
			        case ConditionsValTypeConstVal.CURDATE_MINUS:
				        ConditionText=ConditionText+" Current Date -";
				        ConditionVal=ConditionVal+" Days";
				        break;
			        case ConditionsValTypeConstVal.SPECIFIED_TIME:
				        ConditionText=ConditionText+" Time";
				        break;
			        case ConditionsValTypeConstVal.CURTIME:
				        ConditionText=ConditionText+" Current Time";
				        break;
			        case ConditionsValTypeConstVal.CURTIME_PLUS:
				        ConditionText=ConditionText+" Current Time +";
				        ConditionVal=ConditionVal+" Hours:Minutes:Seconds";
				        break;
			        case ConditionsValTypeConstVal.CURTIME_MINUS:
				        ConditionText=ConditionText+" Current Time -";
				        ConditionVal=ConditionVal+" Hours:Minutes:Seconds";
				        break;
			        case ConditionsValTypeConstVal.SPECIFIED_DATETIME:
				        ConditionText=ConditionText+" Date Time";
				        break;
			        case ConditionsValTypeConstVal.CURDATETIME:
				        ConditionText=ConditionText+" Current Date Time";
				        break;
			        // The value must hold "<>" followed by at least eight characters;
			        // "3<>01:30:00" gives a="3" and b="01:30:00", shown as "3 Days And 01:30:00
			        // Hours:Minutes:Seconds".
			        case ConditionsValTypeConstVal.CURDATETIME_PLUS:
				        ConditionText=ConditionText + " Current Date Time +";
				        int p=ConditionVal.IndexOf("<>");
				        string a=ConditionVal.Substring(0,p);
				        string b=ConditionVal.Substring(p+2,8);
				        ConditionVal=a+" Days And " +b+" Hours:Minutes:Seconds";
				        break;
			        // Same split as the plus case: days before "<>", and the eight characters
			        // right after it as the time part.
			        case ConditionsValTypeConstVal.CURDATETIME_MINUS:
				        ConditionText=ConditionText + " Current Date Time -";
				        int r=ConditionVal.IndexOf("<>");
				        string c=ConditionVal.Substring(0,r);
				        string d=ConditionVal.Substring(r+2,8);
				        ConditionVal=c+" Days And " +d+" Hours:Minutes:Seconds";
				        break;		
			        case ConditionsValTypeConstVal.BYTES:
				        ConditionText=ConditionText+" Bytes";
				        break;
			        case ConditionsValTypeConstVal.KB:
				        ConditionText=ConditionText+" KB";
				        break;
			        case ConditionsValTypeConstVal.MB:
				        ConditionText=ConditionText+" MB";
				        break;
			        case ConditionsValTypeConstVal.GB:
				        ConditionText=ConditionText+" GB";
				        break;
			        case ConditionsValTypeConstVal.TEXT:
				        ConditionText=ConditionText+" Text";
				        break;
			        case ConditionsValTypeConstVal.ASCII:
				        ConditionText=ConditionText+" ASCII";
				        break;
		        }
		        // The value always comes last, after a single space.
		        ConditionText=ConditionText+" "+ConditionVal;
		        LViewConditions.Items.Add(ConditionText);
	        }
        }
        
        /// <summary>
        /// Fills the action combo with code/label pairs; DisplayMember and ValueMember are set
        /// before binding so the combo shows the Txt text and returns the Val string.
        /// </summary>
        private void Load_CBOActions()
        {
            // Unbinding first lets the list be rebound each time the form loads.
            CBO_Action.DataSource = null;
            ArrayList MyArray = new ArrayList();
            MyArray.Add(new CB_Txt_Val(ActionsConstVal.NOTHING.ToString(), "Nothing"));
            MyArray.Add(new CB_Txt_Val(ActionsConstVal.RENAME.ToString(), "Rename"));
            MyArray.Add(new CB_Txt_Val(ActionsConstVal.COPY.ToString(), "Copy"));
            MyArray.Add(new CB_Txt_Val(ActionsConstVal.COPY_RENAME.ToString(), "Copy And Rename"));
            MyArray.Add(new CB_Txt_Val(ActionsConstVal.COPY_RENAME_ORIGINAL.ToString(), "Copy And Rename Original File"));
            MyArray.Add(new CB_Txt_Val(ActionsConstVal.MOVE.ToString(), "Move"));
            MyArray.Add(new CB_Txt_Val(ActionsConstVal.MOVE_RENAME.ToString(), "Move And Rename"));
            MyArray.Add(new CB_Txt_Val(ActionsConstVal.DELETE.ToString(), "Delete"));

			CBO_Action.DisplayMember = "Txt";                        
            CBO_Action.ValueMember = "Val";
            CBO_Action.SelectedIndex = -1;
            CBO_Action.DataSource = MyArray;

        }

        private void CBO_Action_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the pattern dialog in add mode with an empty pattern and appends the result unless
        /// the dialog was canceled; the dialog is disposed because ShowDialog forms are not
        /// disposed on close.
        /// </summary>
        private void BT_FileFilterAdd_Click(object sender, EventArgs e)
        {
            string Fil="";
            Frm_FileFilter FileFilter = new Frm_FileFilter();
            FileFilter.FileFilter = Fil;
            FileFilter.EditMode = EditModes.ADD;
            FileFilter.ShowDialog();
            if (!FileFilter.FrmCanceled)
            {
                Fil = FileFilter.FileFilter;
                LViewFileFilter.Items.Add(Fil);
            }            
            FileFilter.Dispose();
        }

        /// <summary>
        /// Edits the first selected pattern in place; the list view allows one selection, and no
        /// selection returns with nothing done.
        /// </summary>
        private void BT_FileFilterEdit_Click(object sender, EventArgs e)
        {
            // -1 stays the marker for "no selection" if the loop body never runs.
            short LVIndex = -1;
            string Fil="";
	        foreach ( ListViewItem item in LViewFileFilter.SelectedItems) 
	        {
		        LVIndex = (short)item.Index;
                Fil = item.Text;
		        break;
	        }	
	        if (LVIndex == -1) 
	        { 
		        return; 
	        }
	
            Frm_FileFilter FileFilter = new Frm_FileFilter();
            FileFilter.FileFilter = Fil;
            FileFilter.EditMode = EditModes.EDIT;
            FileFilter.ShowDialog();
            if (!FileFilter.FrmCanceled)
            {
                // Writes back to the same row index that was read before the dialog opened.
                LViewFileFilter.Items[LVIndex].Text = FileFilter.FileFilter;
            }
            FileFilter.Dispose();
            
        }

        /// <summary>
        /// Removes the selected pattern after a Yes answer and puts "*.*" back when the list
        /// becomes empty, so a profile always keeps at least one pattern.
        /// </summary>
        private void BT_FileFilterDelete_Click(object sender, EventArgs e)
        {
            short LVIndex = -1;
	        foreach ( ListViewItem item in LViewFileFilter.SelectedItems) 
	        {
		        LVIndex = (short)item.Index;
		        break;
	        }	
	        if (LVIndex == -1) 
	        { 
		        return; 
	        }
	
            DialogResult ret = MessageBox.Show("Delete File Name Pattern?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == DialogResult.No) {
		        return;
	        }
	        LViewFileFilter.Items[LVIndex].Remove();
	        if (LViewFileFilter.Items.Count == 0){
		        LViewFileFilter.Items.Add("*.*");
	        }
        }

        /// <summary>
        /// Appends the condition returned by the condition dialog to the profile's list and redraws
        /// the list view; a canceled dialog leaves the list unchanged.
        /// </summary>
        private void BT_FConditions_Add_Click(object sender, EventArgs e)
        {
            Frm_Edit_Conditions Conditions = new Frm_Edit_Conditions();
            FileFilterConditions NFCon = new FileFilterConditions();
            Conditions.EditMode = EditModes.ADD;
            Conditions.ShowDialog();
            if (!Conditions.FrmCanceled)
            {
                NFCon=Conditions.CurCondition;
                // Adds a placeholder and then overwrites the last slot, so the net effect is one
                // appended condition, NFCon.
                _Profile.FCondition.Add(new FileFilterConditions());
                _Profile.FCondition[_Profile.FCondition.Count-1] = NFCon;
                Load_LViewConditions();
            }
            Conditions.Dispose();
        }

        /// <summary>
        /// Hands the dialog a separate instance filled through Copy from the selected condition,
        /// and stores the dialog's result at the same index only when it is not canceled.
        /// </summary>
        private void BT_FConditions_Edit_Click(object sender, EventArgs e)
        {
            short LVIndex = -1;
	        foreach ( ListViewItem item in LViewConditions.SelectedItems) 
	        {
		        LVIndex = (short)item.Index;
		        break;
	        }	
	        if (LVIndex == -1) 
	        { 
		        return; 
	        }
	        FileFilterConditions Cond = new FileFilterConditions();
            Cond.Copy(_Profile.FCondition[LVIndex]);
            Frm_Edit_Conditions Conditions = new Frm_Edit_Conditions();
            Conditions.EditMode = EditModes.EDIT;
            Conditions.CurCondition = Cond;
            Conditions.ShowDialog();
            if (!Conditions.FrmCanceled)
            {
                Cond = Conditions.CurCondition;
                _Profile.FCondition[LVIndex] = Cond;
                Load_LViewConditions();
            }
            Conditions.Dispose();
        }

        /// <summary>
        /// Deletes the condition at the selected row after a Yes answer, relying on rows and list
        /// entries having the same order.
        /// </summary>
        private void BT_FConditions_Del_Click(object sender, EventArgs e)
        {
            short LVIndex = -1;
	        foreach ( ListViewItem item in LViewConditions.SelectedItems) 
	        {
		        LVIndex = (short)item.Index;
		        break;
	        }	
	        if (LVIndex == -1) 
	        { 
		        return; 
	        }
	        DialogResult ret = MessageBox.Show("Delete Condition?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == DialogResult.No) {
		        return;
	        }
	        int i=LVIndex;
            // List.Remove removes the first entry equal to the one at index i.
            _Profile.FCondition.Remove(_Profile.FCondition[i]);
            Load_LViewConditions();

        }

        /// <summary>
        /// Any change of the chosen action resets all action panels and clears their text boxes, so
        /// values typed for a previous action are dropped.
        /// </summary>
        private void CBO_Action_SelectedValueChanged(object sender, EventArgs e)
        {
            if (CBO_Action.SelectedValue != null)
            {
                ShowActionValue(false, "");
            }
        }

        /// <summary>
        /// Checks the text boxes of the chosen action and, on success, packs them into
        /// TXT_Action_Final_Value; actions with both a directory and a name are stored as
        /// "directory&lt;&gt;name".
        /// </summary>
        private bool Validate_ActionValues()
        {
            if (CBO_Action.SelectedValue == null)
            {
                MessageBox.Show("Invalid Action !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            string sVal = "";
            string sVal2 = "";
            // The combo values are the ToString of the action constants, so converting back gives
            // the code the switch compares against.
            Int16 Action = Convert.ToInt16(CBO_Action.SelectedValue);

            switch ( Action)
	        {
		        // Nothing and Delete need no target, so they pass without writing
		        // TXT_Action_Final_Value.
		        case ActionsConstVal.NOTHING:
			        return true;
		        case ActionsConstVal.RENAME:
			        sVal=TXT_Action_Rename.Text.Trim();
			        if (sVal.Length == 0) {
				        TXT_Action_Rename.SelectAll();
				        TXT_Action_Rename.Focus();
				        MessageBox.Show("Invalid File Name !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				        return false;
			        }
			        TXT_Action_Final_Value.Text = sVal;
			        return true;
		        case ActionsConstVal.COPY:
			        sVal=TXT_Action_CopyDestDir.Text.Trim();				        
			        if (sVal.Length == 0) {
				        TXT_Action_CopyDestDir.Focus();
				        MessageBox.Show("Invalid Destination Directory !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				        return false;
			        }
			        // A directory that does not exist is accepted if the user answers Yes, so the
			        // stored path may not exist yet.
			        if (!Directory.Exists(sVal)) {
    			        DialogResult ret = MessageBox.Show("Destination Directory not found !"+Convert.ToChar(13)+"Continue ?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				        if (ret == DialogResult.No) {
					        TXT_Action_CopyDestDir.SelectAll();
					        TXT_Action_CopyDestDir.Focus();
					        return false;
				        }
			        }
			        TXT_Action_Final_Value.Text = sVal;
			        return true;
		        case ActionsConstVal.COPY_RENAME:	
			        sVal=TXT_Action_CopyRenDestDir.Text.Trim();
			        if (sVal.Length == 0) {
				        TXT_Action_CopyRenDestDir.Focus();
				        MessageBox.Show("Invalid Destination Directory !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				        return false;
			        }
			        if (!Directory.Exists(sVal)) {
    			        DialogResult ret = MessageBox.Show("Destination Directory not found !"+Convert.ToChar(13)+"Continue ?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				        if (ret == DialogResult.No) {
					        TXT_Action_CopyRenDestDir.SelectAll();
					        TXT_Action_CopyRenDestDir.Focus();
					        return false;
				        }
			        }	
			        sVal2=TXT_Action_CopyRenTo.Text.Trim();
			        if (sVal2.Length == 0) {
				        TXT_Action_CopyRenTo.SelectAll();
				        TXT_Action_CopyRenTo.Focus();
				        MessageBox.Show("Invalid File Name !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				        return false;
			        }
			        // With directory "C:\Out" and name "new.txt" the stored value becomes
			        // "C:\Out<>new.txt", the form ShowActionValue splits again on load.
			        TXT_Action_Final_Value.Text = sVal + "<>" + sVal2;
			        return true;
		        
		
		        case ActionsConstVal.COPY_RENAME_ORIGINAL:
			        sVal=TXT_Action_CopyRenOrigDestDir.Text.Trim();
			        if (sVal.Length == 0) {
				        TXT_Action_CopyRenOrigDestDir.Focus();
				        MessageBox.Show("Invalid Destination Directory !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				        return false;
			        }
			        if (!Directory.Exists(sVal)) {
    			        DialogResult ret = MessageBox.Show("Destination Directory not found !"+Convert.ToChar(13)+"Continue ?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				        if (ret == DialogResult.No) {
					        TXT_Action_CopyRenOrigDestDir.SelectAll();
					        TXT_Action_CopyRenOrigDestDir.Focus();
					        return false;
				        }
			        }	
			        sVal2=TXT_Action_CopyRenOrigTo.Text.Trim();
			        if (sVal2.Length == 0) {
				        TXT_Action_CopyRenOrigTo.SelectAll();
				        TXT_Action_CopyRenOrigTo.Focus();
				        MessageBox.Show("Invalid File Name !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				        return false;
			        }
			        TXT_Action_Final_Value.Text = sVal + "<>" + sVal2;
			        return true;
		        case ActionsConstVal.MOVE:
			        sVal=TXT_Action_MoveDestDir.Text.Trim();
			        if (sVal.Length == 0) {
				        TXT_Action_MoveDestDir.Focus();
				        MessageBox.Show("Invalid Destination Directory !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				        return false;
			        }
			        if (!Directory.Exists(sVal)) {
    			        DialogResult ret = MessageBox.Show("Destination Directory not found !"+Convert.ToChar(13)+"Continue ?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				        if (ret == DialogResult.No) {
					        TXT_Action_MoveDestDir.SelectAll();
					        TXT_Action_MoveDestDir.Focus();
					        return false;
				        }
			        }
			        TXT_Action_Final_Value.Text = sVal;
			        return true;
		        case ActionsConstVal.MOVE_RENAME:
			        sVal=TXT_Action_MoveRenDestDir.Text.Trim();
			        if (sVal.Length == 0) {
				        TXT_Action_MoveRenDestDir.Focus();
				        MessageBox.Show("Invalid Destination Directory !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				        return false;
			        }
			        if (!Directory.Exists(sVal)) {
    			        DialogResult ret = MessageBox.Show("Destination Directory not found !"+Convert.ToChar(13)+"Continue ?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				        if (ret == DialogResult.No) {
					        TXT_Action_MoveRenDestDir.SelectAll();
					        TXT_Action_MoveRenDestDir.Focus();
					        return false;
				        }
			        }	
			        sVal2=TXT_Action_MoveRenTo.Text.Trim();
			        if (sVal2.Length == 0) {
				        TXT_Action_MoveRenTo.SelectAll();
				        TXT_Action_MoveRenTo.Focus();
				        MessageBox.Show("Invalid File Name !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				        return false;
			        }
			        TXT_Action_Final_Value.Text = sVal + "<>" + sVal2;
			        return true;
		        case ActionsConstVal.DELETE:
			        return true;
	        }
	        // Reached only for an action code none of the cases handle, which fails validation.
	        return false;
        }

        /// <summary>
        /// Requires an entry in the error combo; the Load handler presets one for new profiles, and
        /// for existing ones it comes from the stored value.
        /// </summary>
        private bool Validate_If_ErrorOcurrs()
        {
           if (CBO_IfErrorOcurres.SelectedIndex == -1)
            {
                CBO_IfErrorOcurres.Focus();
                MessageBox.Show("Invalid \"If Error Ocurrs\" Option !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The destination-file choice is required only while its panel is visible, and
        /// ShowActionValue shows that panel only for the actions that have a target.
        /// </summary>
        private bool Validate_If_DestFileExists()
        {
            if (!PNL_IfDestFileExists.Visible)
            {
                return true;
            }
            else
            {
                if (CBO_IfDestFileExists.SelectedIndex == -1)
                {
                    MessageBox.Show("Invalid \"If Destination File Exists\" Option !", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    CBO_IfDestFileExists.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Hides every action panel and clears every action text box, moves all panels onto the
        /// hidden PNL_Action_POS anchor, then shows the panel for the selected action; with ShowVal
        /// true it also fills that panel from Val.
        /// </summary>
        private void ShowActionValue(Boolean ShowVal,string Val)
        {
            PNL_Action_Rename.Visible = false;
            PNL_Action_Copy.Visible = false;
            PNL_Action_CopyRen.Visible = false;
            PNL_Action_CopyRenOrig.Visible = false;
            PNL_Action_Move.Visible = false;
            PNL_Action_MoveRen.Visible = false;
            PNL_IfDestFileExists.Visible = false;
            TXT_Action_Rename.Text = "";
            TXT_Action_CopyDestDir.Text = "";
            TXT_Action_CopyRenDestDir.Text = "";
            TXT_Action_CopyRenTo.Text = "";
            TXT_Action_CopyRenOrigDestDir.Text = "";
            TXT_Action_CopyRenOrigTo.Text = "";
            TXT_Action_MoveDestDir.Text = "";
            TXT_Action_MoveRenDestDir.Text = "";
            TXT_Action_MoveRenTo.Text = "";

            // The designer places the panels lower down in the group box, so each is moved to the
            // anchor's Left and Top before it is shown.
            PNL_Action_Rename.Left = PNL_Action_POS.Left;
            PNL_Action_Rename.Top = PNL_Action_POS.Top;
            PNL_Action_Copy.Left = PNL_Action_POS.Left;
            PNL_Action_Copy.Top = PNL_Action_POS.Top;
            PNL_Action_CopyRen.Left = PNL_Action_POS.Left;
            PNL_Action_CopyRen.Top = PNL_Action_POS.Top;
            PNL_Action_CopyRenOrig.Left = PNL_Action_POS.Left;
            PNL_Action_CopyRenOrig.Top = PNL_Action_POS.Top;
            PNL_Action_Move.Left = PNL_Action_POS.Left;
            PNL_Action_Move.Top = PNL_Action_POS.Top;
            PNL_Action_MoveRen.Left = PNL_Action_POS.Left;
            PNL_Action_MoveRen.Top = PNL_Action_POS.Top; 
            
            // With no action selected the panels stay hidden and cleared.
            if (CBO_Action.SelectedValue == null)
            {
                return;
            }
            Int16 Action = Convert.ToInt16(CBO_Action.SelectedValue);

            switch (Action)
	        {
		        // Nothing shows no panel, and Delete has no case, so the destination-file panel
		        // stays hidden for both.
		        case ActionsConstVal.NOTHING:
			        break;
		        case ActionsConstVal.RENAME:
			        if (ShowVal) { TXT_Action_Rename.Text = Val; }
			        PNL_Action_Rename.Visible = true;
                    PNL_IfDestFileExists.Visible = true;
			        break;
		        case ActionsConstVal.COPY:
			        if (ShowVal) { TXT_Action_CopyDestDir.Text = Val; }
			        PNL_Action_Copy.Visible = true;
                    PNL_IfDestFileExists.Visible = true;
			        break;
		        case ActionsConstVal.COPY_RENAME:
			        if (ShowVal)
			        {
				        // Splits "directory<>name" at the first "<>": for "C:\Out<>new.txt" PosA
				        // is 6, sA is "C:\Out", and sB starts at index 8 with length 15-8=7,
				        // giving "new.txt".
				        int PosA=Val.IndexOf("<>");
				        string sA=Val.Substring(0,PosA);
				        string sB=Val.Substring((PosA+2), (Val.Length-(PosA+2)));				
				        TXT_Action_CopyRenDestDir.Text = sA;
				        TXT_Action_CopyRenTo.Text = sB;
			        }
			        PNL_Action_CopyRen.Visible = true;
                    PNL_IfDestFileExists.Visible = true;
			        break;
		        case ActionsConstVal.COPY_RENAME_ORIGINAL:
			        if (ShowVal)
			        {
				        int PosA=Val.IndexOf("<>");
				        string sA=Val.Substring(0,PosA);
				        string sB=Val.Substring((PosA+2), (Val.Length-(PosA+2)));				
				        TXT_Action_CopyRenOrigDestDir.Text = sA;
				        TXT_Action_CopyRenOrigTo.Text = sB;
			        }
			        PNL_Action_CopyRenOrig.Visible = true;
                    PNL_IfDestFileExists.Visible = true;
			        break;
		        case ActionsConstVal.MOVE:
			        if (ShowVal) { TXT_Action_MoveDestDir.Text = Val; }
			        PNL_Action_Move.Visible = true;
                    PNL_IfDestFileExists.Visible = true;
			        break;
		        case ActionsConstVal.MOVE_RENAME:
			        if (ShowVal)
			        {
				        int PosA=Val.IndexOf("<>");
				        string sA=Val.Substring(0,PosA);
				        string sB=Val.Substring((PosA+2), (Val.Length-(PosA+2)));
				        TXT_Action_MoveRenDestDir.Text = sA;
				        TXT_Action_MoveRenTo.Text = sB;
			        }
			        PNL_Action_MoveRen.Visible = true;
                    PNL_IfDestFileExists.Visible = true;
			        break;
	        }
        }
        /// <summary>
        /// Opens the folder picker at the current copy destination and replaces it only when the
        /// user confirms.
        /// </summary>
        private void BT_BrowseDestDirCopy_Click(object sender, EventArgs e)
        {
            FBrowserDialog.SelectedPath = TXT_Action_CopyDestDir.Text;
            if (FBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                TXT_Action_CopyDestDir.Text = FBrowserDialog.SelectedPath;
            }        
        }

        private void BT_BrowseDestDirCopyRen_Click(object sender, EventArgs e)
        {
            FBrowserDialog.SelectedPath = TXT_Action_CopyRenDestDir.Text;
            if (FBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                TXT_Action_CopyRenDestDir.Text = FBrowserDialog.SelectedPath;
            }

        }

        private void BT_BrowseDestDirCopyRenOrig_Click(object sender, EventArgs e)
        {
            FBrowserDialog.SelectedPath = TXT_Action_CopyRenOrigDestDir.Text;
            if (FBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                TXT_Action_CopyRenOrigDestDir.Text = FBrowserDialog.SelectedPath;
            }
        }

        private void BT_BrowseDestDirMove_Click(object sender, EventArgs e)
        {
            FBrowserDialog.SelectedPath = TXT_Action_MoveDestDir.Text;
            if (FBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                TXT_Action_MoveDestDir.Text = FBrowserDialog.SelectedPath;
            }
        }

        private void BT_BrowseDestDirMoveRen_Click(object sender, EventArgs e)
        {
            FBrowserDialog.SelectedPath = TXT_Action_MoveRenDestDir.Text;
            if (FBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                TXT_Action_MoveRenDestDir.Text = FBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Binds the three error choices, then resets SelectedIndex to -1 after binding, because
        /// binding selects the first item.
        /// </summary>
        private void Load_CBO_IfErrorOcurres()
        {
            CBO_IfErrorOcurres.DataSource = null;
            ArrayList MyArray = new ArrayList();
            MyArray.Add(new CB_Txt_Val(IFErrorOccursConstVal.IGNORE_FILE.ToString(), "Ignore File"));
            MyArray.Add(new CB_Txt_Val(IFErrorOccursConstVal.IGNORE_THIS_PROFILE.ToString(), "Ignore this Profile"));
            MyArray.Add(new CB_Txt_Val(IFErrorOccursConstVal.ABORT_PROCESSING.ToString(), "Abort Processing"));

            CBO_IfErrorOcurres.DisplayMember = "Txt";
            CBO_IfErrorOcurres.ValueMember = "Val";
            CBO_IfErrorOcurres.SelectedIndex = -1;
            CBO_IfErrorOcurres.DataSource = MyArray;
            CBO_IfErrorOcurres.SelectedIndex = -1;

        }
        /// <summary>
        /// Binds the eight destination-file choices the same way, leaving none selected so the user
        /// must choose while the panel is visible.
        /// </summary>
        private void Load_CBO_IfDestFileExists()
        {
            CBO_IfDestFileExists.DataSource = null;
            ArrayList MyArray = new ArrayList();
            MyArray.Add(new CB_Txt_Val(IFFileExistsConstVal.IGNORE_FILE.ToString(), "Ignore File"));
            MyArray.Add(new CB_Txt_Val(IFFileExistsConstVal.IGNORE_THIS_PROFILE.ToString(), "Ignore this Profile"));
            MyArray.Add(new CB_Txt_Val(IFFileExistsConstVal.ABORT_PROCESSING.ToString(), "Abort Processing"));
            MyArray.Add(new CB_Txt_Val(IFFileExistsConstVal.REPLACE_EXISTING_FILE.ToString(), "Replace Existing File"));
            MyArray.Add(new CB_Txt_Val(IFFileExistsConstVal.RENAME_FILE_N_FILENAME.ToString(), "Rename TO: N-FileName.EXT"));
            MyArray.Add(new CB_Txt_Val(IFFileExistsConstVal.RENAME_FILE_FILENAME_N.ToString(), "Rename TO: FileName-N.EXT"));
            MyArray.Add(new CB_Txt_Val(IFFileExistsConstVal.RENAME_FILE_TIMESTAMP_FILENAME.ToString(), "Rename TO: TIMESTAMP-FileName.EXT"));
            MyArray.Add(new CB_Txt_Val(IFFileExistsConstVal.RENAME_FILE_FILENAME_TIMESTAMP.ToString(), "Rename TO: FileName-TIMESTAMP.EXT"));

            CBO_IfDestFileExists.DisplayMember = "Txt";
            CBO_IfDestFileExists.ValueMember = "Val";
            CBO_IfDestFileExists.SelectedIndex = -1;
            CBO_IfDestFileExists.DataSource = MyArray;
            CBO_IfDestFileExists.SelectedIndex = -1;
        }

        /// <summary>
        /// Releases the designer's component container, if any, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox TXT_Description;
        private System.Windows.Forms.CheckBox CHK_Active;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BT_OK;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.FolderBrowserDialog FBrowserDialog;
        private System.Windows.Forms.TextBox TXT_WorkDir;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BT_BrowseWorkDir;
        private System.Windows.Forms.ComboBox CBO_Action;
        private System.Windows.Forms.ListView LViewFileFilter;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BT_FileFilterDelete;
        private System.Windows.Forms.Button BT_FileFilterEdit;
        private System.Windows.Forms.Button BT_FileFilterAdd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button BT_FConditions_Del;
        private System.Windows.Forms.Button BT_FConditions_Edit;
        private System.Windows.Forms.Button BT_FConditions_Add;
        private System.Windows.Forms.ListView LViewConditions;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.CheckBox CHK_Inc_SubDirs;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox TXT_Action_Rename;
        private System.Windows.Forms.Label LBL_Rename;
        private System.Windows.Forms.Panel PNL_Action_Rename;
        /// <summary>
        /// Hidden, empty panel used only for its position, the spot each action panel is moved to.
        /// </summary>
        private System.Windows.Forms.Panel PNL_Action_POS;
        private System.Windows.Forms.Button BT_BrowseDestDirCopy;
        private System.Windows.Forms.Panel PNL_Action_Copy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TXT_Action_CopyDestDir;
        private System.Windows.Forms.Panel PNL_Action_CopyRen;
        private System.Windows.Forms.TextBox TXT_Action_CopyRenTo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button BT_BrowseDestDirCopyRen;
        private System.Windows.Forms.TextBox TXT_Action_CopyRenDestDir;
        private System.Windows.Forms.Panel PNL_Action_CopyRenOrig;
        private System.Windows.Forms.TextBox TXT_Action_CopyRenOrigTo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button BT_BrowseDestDirCopyRenOrig;
        private System.Windows.Forms.TextBox TXT_Action_CopyRenOrigDestDir;
        private System.Windows.Forms.Panel PNL_Action_MoveRen;
        private System.Windows.Forms.TextBox TXT_Action_MoveRenTo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button BT_BrowseDestDirMoveRen;
        private System.Windows.Forms.TextBox TXT_Action_MoveRenDestDir;
        private System.Windows.Forms.Panel PNL_Action_Move;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button BT_BrowseDestDirMove;
        private System.Windows.Forms.TextBox TXT_Action_MoveDestDir;
        /// <summary>
        /// Hidden text box holding the packed action value between Validate_ActionValues and the OK
        /// handler.
        /// </summary>
        private System.Windows.Forms.TextBox TXT_Action_Final_Value;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox CBO_IfDestFileExists;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox CBO_IfErrorOcurres;
        /// <summary>
        /// Its visibility, set by ShowActionValue, decides whether Validate_If_DestFileExists
        /// checks the destination-file combo.
        /// </summary>
        private System.Windows.Forms.Panel PNL_IfDestFileExists;
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilesProcessor.Frm_EditProfile));
            this.TXT_Description = new System.Windows.Forms.TextBox();
            this.CHK_Active = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BT_OK = new System.Windows.Forms.Button();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.FBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.TXT_WorkDir = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BT_BrowseWorkDir = new System.Windows.Forms.Button();
            this.CBO_Action = new System.Windows.Forms.ComboBox();
            this.LViewFileFilter = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BT_FileFilterDelete = new System.Windows.Forms.Button();
            this.BT_FileFilterEdit = new System.Windows.Forms.Button();
            this.BT_FileFilterAdd = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BT_FConditions_Del = new System.Windows.Forms.Button();
            this.BT_FConditions_Edit = new System.Windows.Forms.Button();
            this.BT_FConditions_Add = new System.Windows.Forms.Button();
            this.LViewConditions = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.CHK_Inc_SubDirs = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TXT_Action_Final_Value = new System.Windows.Forms.TextBox();
            this.PNL_Action_MoveRen = new System.Windows.Forms.Panel();
            this.TXT_Action_MoveRenTo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.BT_BrowseDestDirMoveRen = new System.Windows.Forms.Button();
            this.TXT_Action_MoveRenDestDir = new System.Windows.Forms.TextBox();
            this.PNL_Action_Move = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.BT_BrowseDestDirMove = new System.Windows.Forms.Button();
            this.TXT_Action_MoveDestDir = new System.Windows.Forms.TextBox();
            this.PNL_Action_CopyRenOrig = new System.Windows.Forms.Panel();
            this.TXT_Action_CopyRenOrigTo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.BT_BrowseDestDirCopyRenOrig = new System.Windows.Forms.Button();
            this.TXT_Action_CopyRenOrigDestDir = new System.Windows.Forms.TextBox();
            this.PNL_Action_CopyRen = new System.Windows.Forms.Panel();
            this.TXT_Action_CopyRenTo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.BT_BrowseDestDirCopyRen = new System.Windows.Forms.Button();
            this.TXT_Action_CopyRenDestDir = new System.Windows.Forms.TextBox();
            this.PNL_Action_Copy = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.BT_BrowseDestDirCopy = new System.Windows.Forms.Button();
            this.TXT_Action_CopyDestDir = new System.Windows.Forms.TextBox();
            this.PNL_Action_Rename = new System.Windows.Forms.Panel();
            this.LBL_Rename = new System.Windows.Forms.Label();
            this.TXT_Action_Rename = new System.Windows.Forms.TextBox();
            this.PNL_Action_POS = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.PNL_IfDestFileExists = new System.Windows.Forms.Panel();
            this.CBO_IfDestFileExists = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.CBO_IfErrorOcurres = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.PNL_Action_MoveRen.SuspendLayout();
            this.PNL_Action_Move.SuspendLayout();
            this.PNL_Action_CopyRenOrig.SuspendLayout();
            this.PNL_Action_CopyRen.SuspendLayout();
            this.PNL_Action_Copy.SuspendLayout();
            this.PNL_Action_Rename.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.PNL_IfDestFileExists.SuspendLayout();
            this.SuspendLayout();
            // 
            // TXT_Description
            // 
            this.TXT_Description.Location = new System.Drawing.Point(12, 31);
            this.TXT_Description.MaxLength = 255;
            this.TXT_Description.Name = "TXT_Description";
            this.TXT_Description.Size = new System.Drawing.Size(390, 20);
            this.TXT_Description.TabIndex = 0;
            // 
            // CHK_Active
            // 
            this.CHK_Active.AutoSize = true;
            this.CHK_Active.Location = new System.Drawing.Point(440, 33);
            this.CHK_Active.Name = "CHK_Active";
            this.CHK_Active.Size = new System.Drawing.Size(56, 17);
            this.CHK_Active.TabIndex = 1;
            this.CHK_Active.Text = "Active";
            this.CHK_Active.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Description:";
            // 
            // BT_OK
            // 
            this.BT_OK.Location = new System.Drawing.Point(540, 444);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(92, 28);
            this.BT_OK.TabIndex = 3;
            this.BT_OK.Text = "OK";
            this.BT_OK.UseVisualStyleBackColor = true;
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(638, 444);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(92, 28);
            this.BT_Cancel.TabIndex = 4;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = true;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // TXT_WorkDir
            // 
            this.TXT_WorkDir.Location = new System.Drawing.Point(12, 83);
            this.TXT_WorkDir.Name = "TXT_WorkDir";
            this.TXT_WorkDir.Size = new System.Drawing.Size(390, 20);
            this.TXT_WorkDir.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Working Directory:";
            // 
            // BT_BrowseWorkDir
            // 
            this.BT_BrowseWorkDir.Location = new System.Drawing.Point(402, 83);
            this.BT_BrowseWorkDir.Name = "BT_BrowseWorkDir";
            this.BT_BrowseWorkDir.Size = new System.Drawing.Size(21, 20);
            this.BT_BrowseWorkDir.TabIndex = 8;
            this.BT_BrowseWorkDir.Text = "...";
            this.BT_BrowseWorkDir.UseVisualStyleBackColor = true;
            this.BT_BrowseWorkDir.Click += new System.EventHandler(this.BT_BrowseWorkDir_Click);
            // 
            // CBO_Action
            // 
            this.CBO_Action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBO_Action.FormattingEnabled = true;
            this.CBO_Action.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CBO_Action.Location = new System.Drawing.Point(6, 19);
            this.CBO_Action.Name = "CBO_Action";
            this.CBO_Action.Size = new System.Drawing.Size(320, 21);
            this.CBO_Action.TabIndex = 10;
            this.CBO_Action.SelectedValueChanged += new System.EventHandler(this.CBO_Action_SelectedValueChanged);
            // 
            // LViewFileFilter
            // 
            this.LViewFileFilter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.LViewFileFilter.FullRowSelect = true;
            this.LViewFileFilter.GridLines = true;
            this.LViewFileFilter.HideSelection = false;
            this.LViewFileFilter.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.LViewFileFilter.Location = new System.Drawing.Point(19, 31);
            this.LViewFileFilter.MultiSelect = false;
            this.LViewFileFilter.Name = "LViewFileFilter";
            this.LViewFileFilter.Size = new System.Drawing.Size(170, 96);
            this.LViewFileFilter.TabIndex = 14;
            this.LViewFileFilter.UseCompatibleStateImageBehavior = false;
            this.LViewFileFilter.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "File Name Patterns";
            this.columnHeader1.Width = 162;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BT_FileFilterDelete);
            this.groupBox1.Controls.Add(this.BT_FileFilterEdit);
            this.groupBox1.Controls.Add(this.BT_FileFilterAdd);
            this.groupBox1.Controls.Add(this.LViewFileFilter);
            this.groupBox1.Location = new System.Drawing.Point(17, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 139);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Files Filter";
            // 
            // BT_FileFilterDelete
            // 
            this.BT_FileFilterDelete.Location = new System.Drawing.Point(195, 101);
            this.BT_FileFilterDelete.Name = "BT_FileFilterDelete";
            this.BT_FileFilterDelete.Size = new System.Drawing.Size(47, 26);
            this.BT_FileFilterDelete.TabIndex = 17;
            this.BT_FileFilterDelete.Text = "Delete";
            this.BT_FileFilterDelete.UseVisualStyleBackColor = true;
            this.BT_FileFilterDelete.Click += new System.EventHandler(this.BT_FileFilterDelete_Click);
            // 
            // BT_FileFilterEdit
            // 
            this.BT_FileFilterEdit.Location = new System.Drawing.Point(195, 65);
            this.BT_FileFilterEdit.Name = "BT_FileFilterEdit";
            this.BT_FileFilterEdit.Size = new System.Drawing.Size(47, 26);
            this.BT_FileFilterEdit.TabIndex = 16;
            this.BT_FileFilterEdit.Text = "Edit";
            this.BT_FileFilterEdit.UseVisualStyleBackColor = true;
            this.BT_FileFilterEdit.Click += new System.EventHandler(this.BT_FileFilterEdit_Click);
            // 
            // BT_FileFilterAdd
            // 
            this.BT_FileFilterAdd.Location = new System.Drawing.Point(195, 33);
            this.BT_FileFilterAdd.Name = "BT_FileFilterAdd";
            this.BT_FileFilterAdd.Size = new System.Drawing.Size(48, 26);
            this.BT_FileFilterAdd.TabIndex = 15;
            this.BT_FileFilterAdd.Text = "Add";
            this.BT_FileFilterAdd.UseVisualStyleBackColor = true;
            this.BT_FileFilterAdd.Click += new System.EventHandler(this.BT_FileFilterAdd_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BT_FConditions_Del);
            this.groupBox2.Controls.Add(this.BT_FConditions_Edit);
            this.groupBox2.Controls.Add(this.BT_FConditions_Add);
            this.groupBox2.Controls.Add(this.LViewConditions);
            this.groupBox2.Location = new System.Drawing.Point(288, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(410, 138);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File Match conditions";
            // 
            // BT_FConditions_Del
            // 
            this.BT_FConditions_Del.Location = new System.Drawing.Point(347, 97);
            this.BT_FConditions_Del.Name = "BT_FConditions_Del";
            this.BT_FConditions_Del.Size = new System.Drawing.Size(47, 26);
            this.BT_FConditions_Del.TabIndex = 17;
            this.BT_FConditions_Del.Text = "Delete";
            this.BT_FConditions_Del.UseVisualStyleBackColor = true;
            this.BT_FConditions_Del.Click += new System.EventHandler(this.BT_FConditions_Del_Click);
            // 
            // BT_FConditions_Edit
            // 
            this.BT_FConditions_Edit.Location = new System.Drawing.Point(346, 65);
            this.BT_FConditions_Edit.Name = "BT_FConditions_Edit";
            this.BT_FConditions_Edit.Size = new System.Drawing.Size(47, 26);
            this.BT_FConditions_Edit.TabIndex = 16;
            this.BT_FConditions_Edit.Text = "Edit";
            this.BT_FConditions_Edit.UseVisualStyleBackColor = true;
            this.BT_FConditions_Edit.Click += new System.EventHandler(this.BT_FConditions_Edit_Click);
            // 
            // BT_FConditions_Add
            // 
            this.BT_FConditions_Add.Location = new System.Drawing.Point(346, 33);
            this.BT_FConditions_Add.Name = "BT_FConditions_Add";
            this.BT_FConditions_Add.Size = new System.Drawing.Size(48, 26);
            this.BT_FConditions_Add.TabIndex = 15;
            this.BT_FConditions_Add.Text = "Add";
            this.BT_FConditions_Add.UseVisualStyleBackColor = true;
            this.BT_FConditions_Add.Click += new System.EventHandler(this.BT_FConditions_Add_Click);
            // 
            // LViewConditions
            // 
            this.LViewConditions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.LViewConditions.FullRowSelect = true;
            this.LViewConditions.GridLines = true;
            this.LViewConditions.HideSelection = false;
            this.LViewConditions.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.LViewConditions.Location = new System.Drawing.Point(19, 31);
            this.LViewConditions.MultiSelect = false;
            this.LViewConditions.Name = "LViewConditions";
            this.LViewConditions.Size = new System.Drawing.Size(320, 96);
            this.LViewConditions.TabIndex = 14;
            this.LViewConditions.UseCompatibleStateImageBehavior = false;
            this.LViewConditions.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Match ALL Conditions";
            this.columnHeader2.Width = 309;
            // 
            // CHK_Inc_SubDirs
            // 
            this.CHK_Inc_SubDirs.AutoSize = true;
            this.CHK_Inc_SubDirs.Location = new System.Drawing.Point(440, 87);
            this.CHK_Inc_SubDirs.Name = "CHK_Inc_SubDirs";
            this.CHK_Inc_SubDirs.Size = new System.Drawing.Size(131, 17);
            this.CHK_Inc_SubDirs.TabIndex = 19;
            this.CHK_Inc_SubDirs.Text = "Include Subdirectories";
            this.CHK_Inc_SubDirs.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.groupBox2);
            this.groupBox3.Location = new System.Drawing.Point(12, 131);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(718, 167);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Filter";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.TXT_Action_Final_Value);
            this.groupBox4.Controls.Add(this.PNL_Action_MoveRen);
            this.groupBox4.Controls.Add(this.PNL_Action_Move);
            this.groupBox4.Controls.Add(this.PNL_Action_CopyRenOrig);
            this.groupBox4.Controls.Add(this.PNL_Action_CopyRen);
            this.groupBox4.Controls.Add(this.PNL_Action_Copy);
            this.groupBox4.Controls.Add(this.PNL_Action_Rename);
            this.groupBox4.Controls.Add(this.PNL_Action_POS);
            this.groupBox4.Controls.Add(this.CBO_Action);
            this.groupBox4.Location = new System.Drawing.Point(15, 315);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(408, 116);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Action";
            // 
            // TXT_Action_Final_Value
            // 
            this.TXT_Action_Final_Value.Location = new System.Drawing.Point(80, 49);
            this.TXT_Action_Final_Value.MaxLength = 35000;
            this.TXT_Action_Final_Value.Name = "TXT_Action_Final_Value";
            this.TXT_Action_Final_Value.Size = new System.Drawing.Size(136, 20);
            this.TXT_Action_Final_Value.TabIndex = 20;
            this.TXT_Action_Final_Value.Visible = false;
            // 
            // PNL_Action_MoveRen
            // 
            this.PNL_Action_MoveRen.Controls.Add(this.TXT_Action_MoveRenTo);
            this.PNL_Action_MoveRen.Controls.Add(this.label9);
            this.PNL_Action_MoveRen.Controls.Add(this.label10);
            this.PNL_Action_MoveRen.Controls.Add(this.BT_BrowseDestDirMoveRen);
            this.PNL_Action_MoveRen.Controls.Add(this.TXT_Action_MoveRenDestDir);
            this.PNL_Action_MoveRen.Location = new System.Drawing.Point(6, 264);
            this.PNL_Action_MoveRen.Name = "PNL_Action_MoveRen";
            this.PNL_Action_MoveRen.Size = new System.Drawing.Size(331, 50);
            this.PNL_Action_MoveRen.TabIndex = 19;
            this.PNL_Action_MoveRen.Visible = false;
            // 
            // TXT_Action_MoveRenTo
            // 
            this.TXT_Action_MoveRenTo.Location = new System.Drawing.Point(56, 27);
            this.TXT_Action_MoveRenTo.MaxLength = 255;
            this.TXT_Action_MoveRenTo.Name = "TXT_Action_MoveRenTo";
            this.TXT_Action_MoveRenTo.Size = new System.Drawing.Size(264, 20);
            this.TXT_Action_MoveRenTo.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(-3, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Rename to:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(-3, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Move to:";
            // 
            // BT_BrowseDestDirMoveRen
            // 
            this.BT_BrowseDestDirMoveRen.Location = new System.Drawing.Point(300, 2);
            this.BT_BrowseDestDirMoveRen.Name = "BT_BrowseDestDirMoveRen";
            this.BT_BrowseDestDirMoveRen.Size = new System.Drawing.Size(21, 20);
            this.BT_BrowseDestDirMoveRen.TabIndex = 13;
            this.BT_BrowseDestDirMoveRen.Text = "...";
            this.BT_BrowseDestDirMoveRen.UseVisualStyleBackColor = true;
            this.BT_BrowseDestDirMoveRen.Click += new System.EventHandler(this.BT_BrowseDestDirMoveRen_Click);
            // 
            // TXT_Action_MoveRenDestDir
            // 
            this.TXT_Action_MoveRenDestDir.Location = new System.Drawing.Point(56, 2);
            this.TXT_Action_MoveRenDestDir.Name = "TXT_Action_MoveRenDestDir";
            this.TXT_Action_MoveRenDestDir.Size = new System.Drawing.Size(247, 20);
            this.TXT_Action_MoveRenDestDir.TabIndex = 11;
            // 
            // PNL_Action_Move
            // 
            this.PNL_Action_Move.Controls.Add(this.label8);
            this.PNL_Action_Move.Controls.Add(this.BT_BrowseDestDirMove);
            this.PNL_Action_Move.Controls.Add(this.TXT_Action_MoveDestDir);
            this.PNL_Action_Move.Location = new System.Drawing.Point(6, 231);
            this.PNL_Action_Move.Name = "PNL_Action_Move";
            this.PNL_Action_Move.Size = new System.Drawing.Size(331, 32);
            this.PNL_Action_Move.TabIndex = 18;
            this.PNL_Action_Move.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(-3, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Move to:";
            // 
            // BT_BrowseDestDirMove
            // 
            this.BT_BrowseDestDirMove.Location = new System.Drawing.Point(300, 2);
            this.BT_BrowseDestDirMove.Name = "BT_BrowseDestDirMove";
            this.BT_BrowseDestDirMove.Size = new System.Drawing.Size(21, 20);
            this.BT_BrowseDestDirMove.TabIndex = 13;
            this.BT_BrowseDestDirMove.Text = "...";
            this.BT_BrowseDestDirMove.UseVisualStyleBackColor = true;
            this.BT_BrowseDestDirMove.Click += new System.EventHandler(this.BT_BrowseDestDirMove_Click);
            // 
            // TXT_Action_MoveDestDir
            // 
            this.TXT_Action_MoveDestDir.Location = new System.Drawing.Point(56, 2);
            this.TXT_Action_MoveDestDir.Name = "TXT_Action_MoveDestDir";
            this.TXT_Action_MoveDestDir.Size = new System.Drawing.Size(247, 20);
            this.TXT_Action_MoveDestDir.TabIndex = 11;
            // 
            // PNL_Action_CopyRenOrig
            // 
            this.PNL_Action_CopyRenOrig.Controls.Add(this.TXT_Action_CopyRenOrigTo);
            this.PNL_Action_CopyRenOrig.Controls.Add(this.label6);
            this.PNL_Action_CopyRenOrig.Controls.Add(this.label7);
            this.PNL_Action_CopyRenOrig.Controls.Add(this.BT_BrowseDestDirCopyRenOrig);
            this.PNL_Action_CopyRenOrig.Controls.Add(this.TXT_Action_CopyRenOrigDestDir);
            this.PNL_Action_CopyRenOrig.Location = new System.Drawing.Point(6, 181);
            this.PNL_Action_CopyRenOrig.Name = "PNL_Action_CopyRenOrig";
            this.PNL_Action_CopyRenOrig.Size = new System.Drawing.Size(331, 50);
            this.PNL_Action_CopyRenOrig.TabIndex = 17;
            this.PNL_Action_CopyRenOrig.Visible = false;
            // 
            // TXT_Action_CopyRenOrigTo
            // 
            this.TXT_Action_CopyRenOrigTo.Location = new System.Drawing.Point(103, 27);
            this.TXT_Action_CopyRenOrigTo.MaxLength = 255;
            this.TXT_Action_CopyRenOrigTo.Name = "TXT_Action_CopyRenOrigTo";
            this.TXT_Action_CopyRenOrigTo.Size = new System.Drawing.Size(217, 20);
            this.TXT_Action_CopyRenOrigTo.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(-3, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Rename Original to:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(-3, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Copy to:";
            // 
            // BT_BrowseDestDirCopyRenOrig
            // 
            this.BT_BrowseDestDirCopyRenOrig.Location = new System.Drawing.Point(300, 2);
            this.BT_BrowseDestDirCopyRenOrig.Name = "BT_BrowseDestDirCopyRenOrig";
            this.BT_BrowseDestDirCopyRenOrig.Size = new System.Drawing.Size(21, 20);
            this.BT_BrowseDestDirCopyRenOrig.TabIndex = 13;
            this.BT_BrowseDestDirCopyRenOrig.Text = "...";
            this.BT_BrowseDestDirCopyRenOrig.UseVisualStyleBackColor = true;
            this.BT_BrowseDestDirCopyRenOrig.Click += new System.EventHandler(this.BT_BrowseDestDirCopyRenOrig_Click);
            // 
            // TXT_Action_CopyRenOrigDestDir
            // 
            this.TXT_Action_CopyRenOrigDestDir.Location = new System.Drawing.Point(56, 2);
            this.TXT_Action_CopyRenOrigDestDir.Name = "TXT_Action_CopyRenOrigDestDir";
            this.TXT_Action_CopyRenOrigDestDir.Size = new System.Drawing.Size(247, 20);
            this.TXT_Action_CopyRenOrigDestDir.TabIndex = 11;
            // 
            // PNL_Action_CopyRen
            // 
            this.PNL_Action_CopyRen.Controls.Add(this.TXT_Action_CopyRenTo);
            this.PNL_Action_CopyRen.Controls.Add(this.label5);
            this.PNL_Action_CopyRen.Controls.Add(this.label4);
            this.PNL_Action_CopyRen.Controls.Add(this.BT_BrowseDestDirCopyRen);
            this.PNL_Action_CopyRen.Controls.Add(this.TXT_Action_CopyRenDestDir);
            this.PNL_Action_CopyRen.Location = new System.Drawing.Point(6, 132);
            this.PNL_Action_CopyRen.Name = "PNL_Action_CopyRen";
            this.PNL_Action_CopyRen.Size = new System.Drawing.Size(331, 50);
            this.PNL_Action_CopyRen.TabIndex = 16;
            this.PNL_Action_CopyRen.Visible = false;
            // 
            // TXT_Action_CopyRenTo
            // 
            this.TXT_Action_CopyRenTo.Location = new System.Drawing.Point(56, 27);
            this.TXT_Action_CopyRenTo.MaxLength = 255;
            this.TXT_Action_CopyRenTo.Name = "TXT_Action_CopyRenTo";
            this.TXT_Action_CopyRenTo.Size = new System.Drawing.Size(264, 20);
            this.TXT_Action_CopyRenTo.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(-3, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Rename to:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(-3, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Copy to:";
            // 
            // BT_BrowseDestDirCopyRen
            // 
            this.BT_BrowseDestDirCopyRen.Location = new System.Drawing.Point(300, 2);
            this.BT_BrowseDestDirCopyRen.Name = "BT_BrowseDestDirCopyRen";
            this.BT_BrowseDestDirCopyRen.Size = new System.Drawing.Size(21, 20);
            this.BT_BrowseDestDirCopyRen.TabIndex = 13;
            this.BT_BrowseDestDirCopyRen.Text = "...";
            this.BT_BrowseDestDirCopyRen.UseVisualStyleBackColor = true;
            this.BT_BrowseDestDirCopyRen.Click += new System.EventHandler(this.BT_BrowseDestDirCopyRen_Click);
            // 
            // TXT_Action_CopyRenDestDir
            // 
            this.TXT_Action_CopyRenDestDir.Location = new System.Drawing.Point(56, 2);
            this.TXT_Action_CopyRenDestDir.Name = "TXT_Action_CopyRenDestDir";
            this.TXT_Action_CopyRenDestDir.Size = new System.Drawing.Size(247, 20);
            this.TXT_Action_CopyRenDestDir.TabIndex = 11;
            // 
            // PNL_Action_Copy
            // 
            this.PNL_Action_Copy.Controls.Add(this.label3);
            this.PNL_Action_Copy.Controls.Add(this.BT_BrowseDestDirCopy);
            this.PNL_Action_Copy.Controls.Add(this.TXT_Action_CopyDestDir);
            this.PNL_Action_Copy.Location = new System.Drawing.Point(6, 105);
            this.PNL_Action_Copy.Name = "PNL_Action_Copy";
            this.PNL_Action_Copy.Size = new System.Drawing.Size(331, 32);
            this.PNL_Action_Copy.TabIndex = 15;
            this.PNL_Action_Copy.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(-3, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Copy to:";
            // 
            // BT_BrowseDestDirCopy
            // 
            this.BT_BrowseDestDirCopy.Location = new System.Drawing.Point(300, 2);
            this.BT_BrowseDestDirCopy.Name = "BT_BrowseDestDirCopy";
            this.BT_BrowseDestDirCopy.Size = new System.Drawing.Size(21, 20);
            this.BT_BrowseDestDirCopy.TabIndex = 13;
            this.BT_BrowseDestDirCopy.Text = "...";
            this.BT_BrowseDestDirCopy.UseVisualStyleBackColor = true;
            this.BT_BrowseDestDirCopy.Click += new System.EventHandler(this.BT_BrowseDestDirCopy_Click);
            // 
            // TXT_Action_CopyDestDir
            // 
            this.TXT_Action_CopyDestDir.Location = new System.Drawing.Point(56, 2);
            this.TXT_Action_CopyDestDir.Name = "TXT_Action_CopyDestDir";
            this.TXT_Action_CopyDestDir.Size = new System.Drawing.Size(247, 20);
            this.TXT_Action_CopyDestDir.TabIndex = 11;
            // 
            // PNL_Action_Rename
            // 
            this.PNL_Action_Rename.Controls.Add(this.LBL_Rename);
            this.PNL_Action_Rename.Controls.Add(this.TXT_Action_Rename);
            this.PNL_Action_Rename.Location = new System.Drawing.Point(6, 73);
            this.PNL_Action_Rename.Name = "PNL_Action_Rename";
            this.PNL_Action_Rename.Size = new System.Drawing.Size(331, 32);
            this.PNL_Action_Rename.TabIndex = 13;
            this.PNL_Action_Rename.Visible = false;
            // 
            // LBL_Rename
            // 
            this.LBL_Rename.AutoSize = true;
            this.LBL_Rename.Location = new System.Drawing.Point(-3, 5);
            this.LBL_Rename.Name = "LBL_Rename";
            this.LBL_Rename.Size = new System.Drawing.Size(62, 13);
            this.LBL_Rename.TabIndex = 12;
            this.LBL_Rename.Text = "Rename to:";
            // 
            // TXT_Action_Rename
            // 
            this.TXT_Action_Rename.Location = new System.Drawing.Point(56, 2);
            this.TXT_Action_Rename.MaxLength = 255;
            this.TXT_Action_Rename.Name = "TXT_Action_Rename";
            this.TXT_Action_Rename.Size = new System.Drawing.Size(264, 20);
            this.TXT_Action_Rename.TabIndex = 11;
            // 
            // PNL_Action_POS
            // 
            this.PNL_Action_POS.Location = new System.Drawing.Point(6, 46);
            this.PNL_Action_POS.Name = "PNL_Action_POS";
            this.PNL_Action_POS.Size = new System.Drawing.Size(28, 21);
            this.PNL_Action_POS.TabIndex = 14;
            this.PNL_Action_POS.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.PNL_IfDestFileExists);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.CBO_IfErrorOcurres);
            this.groupBox5.Location = new System.Drawing.Point(431, 320);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(299, 111);
            this.groupBox5.TabIndex = 22;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Errors";
            // 
            // PNL_IfDestFileExists
            // 
            this.PNL_IfDestFileExists.Controls.Add(this.CBO_IfDestFileExists);
            this.PNL_IfDestFileExists.Controls.Add(this.label12);
            this.PNL_IfDestFileExists.Location = new System.Drawing.Point(9, 60);
            this.PNL_IfDestFileExists.Name = "PNL_IfDestFileExists";
            this.PNL_IfDestFileExists.Size = new System.Drawing.Size(273, 46);
            this.PNL_IfDestFileExists.TabIndex = 23;
            this.PNL_IfDestFileExists.Visible = false;
            // 
            // CBO_IfDestFileExists
            // 
            this.CBO_IfDestFileExists.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBO_IfDestFileExists.FormattingEnabled = true;
            this.CBO_IfDestFileExists.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CBO_IfDestFileExists.Location = new System.Drawing.Point(0, 20);
            this.CBO_IfDestFileExists.Name = "CBO_IfDestFileExists";
            this.CBO_IfDestFileExists.Size = new System.Drawing.Size(262, 21);
            this.CBO_IfDestFileExists.TabIndex = 14;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(-3, 4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(121, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "If Destination File Exists:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "If Error Ocurrs:";
            // 
            // CBO_IfErrorOcurres
            // 
            this.CBO_IfErrorOcurres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBO_IfErrorOcurres.FormattingEnabled = true;
            this.CBO_IfErrorOcurres.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CBO_IfErrorOcurres.Location = new System.Drawing.Point(9, 33);
            this.CBO_IfErrorOcurres.Name = "CBO_IfErrorOcurres";
            this.CBO_IfErrorOcurres.Size = new System.Drawing.Size(262, 21);
            this.CBO_IfErrorOcurres.TabIndex = 11;
            // 
            // Frm_EditProfile
            // 
            this.AcceptButton = this.BT_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BT_Cancel;
            this.ClientSize = new System.Drawing.Size(742, 489);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.CHK_Inc_SubDirs);
            this.Controls.Add(this.BT_BrowseWorkDir);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TXT_WorkDir);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.BT_OK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CHK_Active);
            this.Controls.Add(this.TXT_Description);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_EditProfile";
            this.Text = "Frm_EditProfile";
            this.Load += new System.EventHandler(this.Frm_EditProfile_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.PNL_Action_MoveRen.ResumeLayout(false);
            this.PNL_Action_MoveRen.PerformLayout();
            this.PNL_Action_Move.ResumeLayout(false);
            this.PNL_Action_Move.PerformLayout();
            this.PNL_Action_CopyRenOrig.ResumeLayout(false);
            this.PNL_Action_CopyRenOrig.PerformLayout();
            this.PNL_Action_CopyRen.ResumeLayout(false);
            this.PNL_Action_CopyRen.PerformLayout();
            this.PNL_Action_Copy.ResumeLayout(false);
            this.PNL_Action_Copy.PerformLayout();
            this.PNL_Action_Rename.ResumeLayout(false);
            this.PNL_Action_Rename.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.PNL_IfDestFileExists.ResumeLayout(false);
            this.PNL_IfDestFileExists.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
