/*
 * Tests the profile editor, the name-pattern dialog and the condition dialog directly, without the
 * main form. Each form gets its public fields before Show. EditMode is 1 for a new item and 2 for
 * an existing one, and a profile with ID 0 counts as new. Nested dialogs are answered by an
 * Action<Form> that Ui.Run receives together with the button to press. The tests check validation
 * messages in the order the dialogs raise them and check the values encoded into Profile and
 * FileFilterConditions. Two-part values are joined by "<>".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static FilesProcessor.Tests.Engine;

namespace FilesProcessor.Tests
{
    public class DialogTests
    {
        static T C<T>(Form f, string name) where T : Control { return Ui.Ctl<T>(f, name); }

        static Frm_EditProfile OpenProfile(Profile profile)
        {
            // ID 0 selects add mode (1), and any other ID selects edit mode (2).
            Frm_EditProfile f = new Frm_EditProfile { CurProfile = profile, EditMode = (short)(profile.ID == 0 ? 1 : 2), CurProfileN = 1 };
            f.Show();
            return f;
        }

        static string[] Items(Form f, string list)
        {
            // Only each row's first column text is compared.
            return C<ListView>(f, list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        // Answers the pattern dialog with 'pattern'.
        static Action<Form> Pattern(string pattern)
        {
            return d => { C<TextBox>(d, "TXT_FileFilter").Text = pattern; Ui.Click(d, "BT_OK_Click"); };
        }

        [Fact]
        public void TheProfileDialogValidatesAndKeepsPatternsConditionsAndEachActionsFields()
        {
            Ui.Fresh();
            string work = Dir(), dest = Dir();
            Frm_EditProfile f = OpenProfile(new Profile());
            // A new profile starts with the single pattern "*.*".
            Assert.Equal(new[] { "*.*" }, Items(f, "LViewFileFilter"));
            // The order of checks is the description, then an empty working directory, then a
            // missing one. For a missing directory the dialog asks whether to continue, and
            // answering No keeps it open.
            Assert.Equal(new[] { "Invalid Profile Description !" }, Ui.Run(() => Ui.Click(f, "BT_OK_Click")));
            C<TextBox>(f, "TXT_Description").Text = "Docs";
            Assert.Equal(new[] { "Invalid Working Directory !" }, Ui.Run(() => Ui.Click(f, "BT_OK_Click")));
            C<TextBox>(f, "TXT_WorkDir").Text = work + "/missing";
            Assert.Equal(new[] { "Working Directory not found !\rContinue ?" }, Ui.Run(() => Ui.Click(f, "BT_OK_Click"), "No"));
            C<TextBox>(f, "TXT_WorkDir").Text = work;

            // The pattern dialog is opened on its own to show that a pattern of only spaces is
            // refused.
            Frm_FileFilter empty = new Frm_FileFilter();
            empty.Show();
            C<TextBox>(empty, "TXT_FileFilter").Text = " ";
            Assert.Equal(new[] { "Invalid File Name Pattern" }, Ui.Run(() => Ui.Click(empty, "BT_OK_Click")));
            empty.Close();
            // Add appends "*.txt" after the default "*.*", and editing row 0 then turns "*.*" into
            // "*.log", giving "*.log", "*.txt".
            Ui.Run(() => Ui.Click(f, "BT_FileFilterAdd_Click"), "OK", Pattern("*.txt"));
            C<ListView>(f, "LViewFileFilter").Items[0].Selected = true;
            Ui.Run(() => Ui.Click(f, "BT_FileFilterEdit_Click"), "OK", Pattern("*.log"));
            Assert.Equal(new[] { "*.log", "*.txt" }, Items(f, "LViewFileFilter"));

            Ui.Run(() => Ui.Click(f, "BT_FConditions_Add_Click"), "OK", d =>
            {
                // Condition "3", operator "4" and value type "13" with value 10 are listed as
                // "File Size is greater than KB 10".
                C<ComboBox>(d, "CBO_Conditon").SelectedValue = "3";
                C<ComboBox>(d, "CBO_ConditonOperator").SelectedValue = "4";
                C<ComboBox>(d, "CBO_ConditonValueType").SelectedValue = "13";
                C<TextBox>(d, "TXT_ConditionValue").Text = "10";
                Ui.Click(d, "BT_OK_Click");
            });
            Assert.Equal(new[] { "File Size is greater than KB 10" }, Items(f, "LViewConditions"));
            C<ListView>(f, "LViewConditions").Items[0].Selected = true;
            // Edit opens the dialog prefilled with the stored value, and OK replaces the row's
            // text.
            Ui.Run(() => Ui.Click(f, "BT_FConditions_Edit_Click"), "OK", d =>
            {
                Assert.Equal("10", C<TextBox>(d, "TXT_ConditionValue").Text);
                C<TextBox>(d, "TXT_ConditionValue").Text = "20";
                Ui.Click(d, "BT_OK_Click");
            });
            Assert.Equal(new[] { "File Size is greater than KB 20" }, Items(f, "LViewConditions"));

            // The action is still unset at this point, so OK is refused on the action before any
            // action field is checked.
            Assert.Equal(new[] { "Invalid Action !" }, Ui.Run(() => Ui.Click(f, "BT_OK_Click")));
            C<ComboBox>(f, "CBO_Action").SelectedValue = ActionsConstVal.COPY.ToString();
            C<TextBox>(f, "TXT_Action_CopyDestDir").Text = dest;
            // A copy with its destination set still needs the option for an existing destination
            // file, and then the error option. Clearing the error option to index -1 triggers that
            // second message.
            Assert.Equal(new[] { "Invalid \"If Destination File Exists\" Option !" }, Ui.Run(() => Ui.Click(f, "BT_OK_Click")));
            C<ComboBox>(f, "CBO_IfDestFileExists").SelectedValue = "4";
            C<ComboBox>(f, "CBO_IfErrorOcurres").SelectedIndex = -1;
            Assert.Equal(new[] { "Invalid \"If Error Ocurrs\" Option !" }, Ui.Run(() => Ui.Click(f, "BT_OK_Click")));
            C<ComboBox>(f, "CBO_IfErrorOcurres").SelectedValue = "3";
            Assert.Empty(Ui.Run(() => Ui.Click(f, "BT_OK_Click")));
            Profile saved = f.CurProfile;
            Assert.False(f.FrmCanceled);
            // COPY is stored as Action 2, and the patterns are kept in list order. The condition
            // count of 1 shows the edit replaced the condition rather than adding one.
            Assert.Equal(new object[] { "Docs", work, "*.log,*.txt", (short)2, dest, (short)4, (short)3, true, 1 },
                new object[] { saved.Name, saved.WorkDir, string.Join(",", saved.FilesFilter), saved.Action, saved.ActionValue, saved.IfDestFileExists, saved.IfErrorOcurrs, saved.active, saved.FCondition.Count });

            f = OpenProfile(saved);
            C<ListView>(f, "LViewFileFilter").Items[0].Selected = true;
            // Deleting both patterns brings back the default "*.*", so the list is never left
            // empty.
            Assert.Equal(new[] { "Delete File Name Pattern?" }, Ui.Run(() => Ui.Click(f, "BT_FileFilterDelete_Click"), "Yes"));
            C<ListView>(f, "LViewFileFilter").Items[0].Selected = true;
            Ui.Run(() => Ui.Click(f, "BT_FileFilterDelete_Click"), "Yes");
            Assert.Equal(new[] { "*.*" }, Items(f, "LViewFileFilter"));
            C<ListView>(f, "LViewConditions").Items[0].Selected = true;
            Assert.Equal(new[] { "Delete Condition?" }, Ui.Run(() => Ui.Click(f, "BT_FConditions_Del_Click"), "Yes"));
            Assert.Empty(Items(f, "LViewConditions"));
            f.Close();
        }

        /// <summary>
        /// For each action with fields, OK is refused while the fields are empty. After they are
        /// filled, the stored ActionValue is the boxes' texts joined by "&lt;&gt;", and reopening
        /// the profile splits it back into the same boxes.
        /// </summary>
        [Fact]
        public void EachActionsFieldsMakeItsValueAndShowItAgain()
        {
            Ui.Fresh();
            string work = Dir(), dest = Dir();
            var actions = new[]
            {
                new { Action = ActionsConstVal.RENAME, Boxes = new[] { "TXT_Action_Rename" }, Value = "x?*.bak" },
                new { Action = ActionsConstVal.COPY, Boxes = new[] { "TXT_Action_CopyDestDir" }, Value = dest },
                new { Action = ActionsConstVal.COPY_RENAME, Boxes = new[] { "TXT_Action_CopyRenDestDir", "TXT_Action_CopyRenTo" }, Value = dest + "<>*.bak" },
                new { Action = ActionsConstVal.COPY_RENAME_ORIGINAL, Boxes = new[] { "TXT_Action_CopyRenOrigDestDir", "TXT_Action_CopyRenOrigTo" }, Value = dest + "<>*.old" },
                new { Action = ActionsConstVal.MOVE, Boxes = new[] { "TXT_Action_MoveDestDir" }, Value = dest },
                new { Action = ActionsConstVal.MOVE_RENAME, Boxes = new[] { "TXT_Action_MoveRenDestDir", "TXT_Action_MoveRenTo" }, Value = dest + "<>*.bak" },
            };
            foreach (var a in actions)
            {
                Frm_EditProfile f = OpenProfile(Profile(work, ActionsConstVal.NOTHING));
                C<ComboBox>(f, "CBO_Action").SelectedValue = a.Action.ToString();
                // The value is split into box texts, so dest + "<>*.bak" gives two parts and dest
                // alone gives one.
                string[] parts = a.Value.Split(new[] { "<>" }, StringSplitOptions.None);
                Assert.NotEmpty(Ui.Run(() => Ui.Click(f, "BT_OK_Click")));
                for (int i = 0; i < parts.Length; i++) C<TextBox>(f, a.Boxes[i]).Text = parts[i];
                C<ComboBox>(f, "CBO_IfDestFileExists").SelectedValue = "1";
                Assert.Empty(Ui.Run(() => Ui.Click(f, "BT_OK_Click")));
                Assert.Equal(a.Value, f.CurProfile.ActionValue);

                f = OpenProfile(f.CurProfile);
                Assert.Equal(parts, a.Boxes.Select(b => C<TextBox>(f, b).Text).ToArray());
                f.Close();
            }
        }

        static Frm_Edit_Conditions OpenCondition(FileFilterConditions condition)
        {
            // A null condition opens the dialog in add mode, and a given condition opens it in
            // edit mode with that condition loaded.
            Frm_Edit_Conditions f = new Frm_Edit_Conditions { EditMode = (short)(condition == null ? 1 : 2) };
            if (condition != null) f.CurCondition = condition;
            f.Show();
            return f;
        }

        // Chooses a condition, operator and value type, lets 'fill' set the inputs, presses OK
        // and returns the messages; the condition made is in f.CurCondition.
        static string[] Condition(out Frm_Edit_Conditions f, string condition, string op, string type, Action<Form> fill)
        {
            Frm_Edit_Conditions d = OpenCondition(null);
            C<ComboBox>(d, "CBO_Conditon").SelectedValue = condition;
            C<ComboBox>(d, "CBO_ConditonOperator").SelectedValue = op;
            C<ComboBox>(d, "CBO_ConditonValueType").SelectedValue = type;
            fill(d);
            f = d;
            // The messages are copied into an array before the caller compares them.
            return Ui.Run(() => Ui.Click(d, "BT_OK_Click")).ToArray();
        }

        [Fact]
        public void TheConditionsDialogMakesEachValueTypeAndRefusesInvalidValues()
        {
            Ui.Fresh();
            Frm_Edit_Conditions f;
            Func<string, Action<Form>> typed = v => d => C<TextBox>(d, "TXT_ConditionValue").Text = v;
            Action<Form> none = d => { };
            Func<DateTime, DateTime, Action<Form>> picked = (date, time) => d =>
            {
                ((DateTimePicker)d.Controls.Find("DT_Date", true)[0]).Value = date;
                ((DateTimePicker)d.Controls.Find("DT_time", true)[0]).Value = time;
            };
            // Only the date part of day and the time part of at appear in the expected values
            // below.
            DateTime day = new DateTime(2026, 3, 7), at = new DateTime(2000, 1, 1, 9, 5, 7);
            // The expected values show the encodings: dates as yyyy-MM-dd and times as HH:mm:ss.
            // Type "1" stores an empty value, type "11" stores days and time joined by "<>", and
            // type "17" stores codes separated by ";".
            var made = new[]
            {
                new { Cond = "0", Op = "0", Type = "0", Fill = picked(day, at), Value = "2026-03-07" },
                new { Cond = "0", Op = "2", Type = "1", Fill = none, Value = "" },
                new { Cond = "0", Op = "4", Type = "3", Fill = typed("30"), Value = "30" },
                new { Cond = "1", Op = "0", Type = "4", Fill = picked(day, at), Value = "09:05:07" },
                new { Cond = "1", Op = "2", Type = "6", Fill = picked(day, at), Value = "09:05:07" },
                new { Cond = "2", Op = "5", Type = "8", Fill = picked(day, at), Value = "2026-03-07 09:05:07" },
                new { Cond = "2", Op = "3", Type = "11", Fill = (Action<Form>)(d => { typed("3")(d); picked(day, at)(d); }), Value = "3<>09:05:07" },
                new { Cond = "3", Op = "1", Type = "14", Fill = typed("12"), Value = "12" },
                new { Cond = "4", Op = "6", Type = "16", Fill = typed("ABC"), Value = "ABC" },
                new { Cond = "4", Op = "7", Type = "17", Fill = typed("13;10"), Value = "13;10" },
            };
            foreach (var m in made)
            {
                Assert.Empty(Condition(out f, m.Cond, m.Op, m.Type, m.Fill));
                FileFilterConditions c = f.CurCondition;
                Assert.Equal(new object[] { m.Cond, m.Op, m.Type, m.Value }, new object[] { c.condition.ToString(), c.ConditionOperator.ToString(), c.ConditionValueType.ToString(), c.ConditionValue });
            }

            // OK with no condition chosen is refused before any value is checked.
            Assert.Equal(new[] { "Invalid Condition !" }, Ui.Run(() => Ui.Click(OpenCondition(null), "BT_OK_Click")));
            Assert.Equal(new[] { "Invalid number of days !" }, Condition(out f, "0", "0", "2", typed("0")));
            Assert.Equal(new[] { "Invalid number of days or time !" }, Condition(out f, "2", "0", "10", typed("")));
            Assert.Equal(new[] { "Invalid file size !" }, Condition(out f, "3", "0", "12", typed("1k")));
            Assert.Equal(new[] { "Invalid Text !" }, Condition(out f, "4", "6", "16", typed(" ")));
            // In "13;300" the second code is out of range, and the message names its position as
            // 2.
            Assert.Equal(new[] { "Invalid ASCII Code !\rPos Nº2" }, Condition(out f, "4", "6", "17", typed("13;300")));
            // After a refused OK, the last dialog still reports FrmCanceled as true.
            Assert.True(f.FrmCanceled);
        }
    }
}
