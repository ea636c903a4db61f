/*
 * Provides a family of modal dialogs for entering a name, all built on one WinForms form. The base
 * form keeps the prompt, length limit and initial text in fields and copies them into its controls
 * on Load. On OK it trims the input and runs five virtual checks in a fixed order: empty, length,
 * character codes, validity and duplication. The first check that fails shows its own message and
 * leaves the dialog open. Only when every check passes is NewName set and DialogResult made OK.
 * Each subclass overrides the checks for one kind of name and supplies the list of names already
 * taken.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class SntlCommonInputBox : Form
    {
        /// <summary>
        /// These values are kept until Load, because the label and text box receive them only when
        /// the form is about to be shown.
        /// </summary>
        protected string MessageText;
        protected string CaptionText;
        protected int MaxLength;
        protected string InitialValue;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// This is internal, so other code in the assembly can reach the entry box directly.
        /// </summary>
        internal System.Windows.Forms.TextBox FileNameTextBox;

        /// <summary>
        /// NewName is empty from Load until OK succeeds, so a cancelled dialog leaves it as an
        /// empty string.
        /// </summary>
        public string NewName { get; set; }

        /// <summary>
        /// Every constructor goes through Initialize. A MaxLength of -1 means no limit was given.
        /// </summary>
        public SntlCommonInputBox(string MessageText)
        {
            Initialize(MessageText, null, -1, null);
        }

        public SntlCommonInputBox(string MessageText, int MaxLength, string InitialValue)
        {
            Initialize(MessageText, null, MaxLength, InitialValue);
        }

        public SntlCommonInputBox(string MessageText, string CaptionText)
        {
            Initialize(MessageText, CaptionText, -1, null);
        }

        public SntlCommonInputBox(string MessageText, string CaptionText, string InitialValue)
        {
            Initialize(MessageText, CaptionText, -1, InitialValue);
        }

        public SntlCommonInputBox(string MessageText, string CaptionText, int MaxLength, string InitialValue)
        {
            Initialize(MessageText, CaptionText, MaxLength, InitialValue);
        }

        private void Initialize(string MessageText, string CaptionText, int MaxLength, string InitialValue)
        {
            // The controls are created here, before Load copies the stored values into them.
            InitializeComponent();
            this.MessageText = MessageText;
            this.CaptionText = "UBCD3600XLT Sentinel";
            // A zero or negative limit falls back to 64. For example, -1 gives 64, while 31 stays
            // 31.
            if(MaxLength>0){
                this.MaxLength = MaxLength;
            }
            else {
                this.MaxLength = 64;    //未指定のとき64
            }
            this.InitialValue = InitialValue;
        }

        /// <summary>
        /// Replaces the text box limit of 31 set in InitializeComponent with the stored MaxLength,
        /// and prefills the box with InitialValue. A null InitialValue shows as an empty box.
        /// </summary>
        private void InputBox_Load(object sender, EventArgs e)
        {
            NewName = "";
            label1.Text = MessageText;
            Text = CaptionText;
            FileNameTextBox.MaxLength = MaxLength;
            FileNameTextBox.Text = InitialValue;
       }

        //======================
        //[OK]ボタン押下時の処理
        //======================
        private void button1_Click(object sender, EventArgs e)
        {
            string s_tmp = FileNameTextBox.Text;
            // Only the space character is stripped, so tabs stay and are judged by the later
            // checks. For example, "  Home 1 " becomes "Home 1".
            s_tmp = s_tmp.TrimStart(' ');
            s_tmp = s_tmp.TrimEnd(' ');
            // Each check shows its own message and returns false when it fails. Only the first
            // problem found is reported, and the dialog stays open for another try.
            if (!CheckEmpty(s_tmp)) {
                return;
            }
            if (!CheckLength(s_tmp)) {
                return;
            }
            if (!CheckCharacterCodes(s_tmp)) {
                return;
            }
            if (!CheckValied(s_tmp)) {
                return;
            }
            if (!CheckDuplication(s_tmp)) {
                return;
            }
            // The trimmed form is written back to the box and to NewName. Setting DialogResult
            // then closes the modal dialog with OK.
            FileNameTextBox.Text = s_tmp;
            NewName = s_tmp;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// In this base class the check returns false for every input, so OK can succeed only
        /// through a subclass that overrides it.
        /// </summary>
        protected virtual bool CheckEmpty(string new_name)
        {
            return false;
        }

        /// <summary>
        /// Compares the trimmed text against MaxLength. A name of exactly MaxLength characters
        /// passes.
        /// </summary>
        protected virtual bool CheckLength(string new_name)
        {
            if (new_name.Length > MaxLength)
            {
                SentinelMessage.Show(SntlMsgId.OverLength);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any string that SntlLib.IsAsciiString rejects stops the name here with the InvalidAscii
        /// message.
        /// </summary>
        protected virtual bool CheckCharacterCodes(string new_name)
        {
            if (!SntlLib.IsAsciiString(new_name)) {
                SentinelMessage.Show(SntlMsgId.InvalidAscii);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The base class accepts every name at this step. Subclasses that turn names into file
        /// names add rules for characters and reserved names.
        /// </summary>
        protected virtual bool CheckValied(string new_name)
        {
            return true;
        }

        /// <summary>
        /// Like CheckEmpty, this returns false in the base class, so a subclass must override it
        /// for OK to complete.
        /// </summary>
        protected virtual bool CheckDuplication(string new_name)
        {
            return false;
        }

        /// <summary>
        /// Returns true when a is already in List. The one exception is when a equals except
        /// exactly: then it reports no duplicate, so an item can keep its current name. A null or
        /// empty except exempts nothing. The search uses List.IndexOf, which is case-sensitive, so
        /// "Home" is not a duplicate of "home".
        /// </summary>
        protected bool IsExist(string a, List<string> List, string except)
        {
            if (!String.IsNullOrEmpty(except))
            {
                if (a == except)
                {
                    return false;
                }
            }

            return (List.IndexOf(a) >= 0);
        }

        /// <summary>
        /// Applies the same exemption, then scans List with String.Compare. When bIgnoreCase is
        /// true, case is ignored, so "Home" matches "HOME". The exemption itself is still an exact
        /// comparison.
        /// </summary>
        protected bool IsExist(string a, List<string> List, string except, bool bIgnoreCase)
        {
            if (!String.IsNullOrEmpty(except))
            {
                if (a == except)
                {
                    return false;
                }
            }

            foreach (string b in List)
            {
                if (String.Compare(a, b, bIgnoreCase) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Disposes the designer components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a prompt label, the entry box, and OK and Cancel buttons. OK is
        /// the AcceptButton, so Enter runs the checks. Cancel is the CancelButton with DialogResult
        /// Cancel, so Escape closes the dialog without running them. The title and box limit set
        /// here are replaced when Load runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.FileNameTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(447, 88);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 28);
            this.button2.TabIndex = 3;
            this.button2.Text = "&Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(366, 88);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 28);
            this.button1.TabIndex = 2;
            this.button1.Text = "&OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter xxxxx";
            // 
            // FileNameTextBox
            // 
            this.FileNameTextBox.Location = new System.Drawing.Point(28, 49);
            this.FileNameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FileNameTextBox.MaxLength = 31;
            this.FileNameTextBox.Name = "FileNameTextBox";
            this.FileNameTextBox.Size = new System.Drawing.Size(494, 22);
            this.FileNameTextBox.TabIndex = 1;
            // 
            // SntlCommonInputBox
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(539, 136);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FileNameTextBox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SntlCommonInputBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sentinel";
            this.Load += new System.EventHandler(this.InputBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Profile names are limited to 31 characters and must pass the file-name character and
    /// reserved-name checks. They are compared with SntlFile.GetProfileList without regard to case.
    /// </summary>
    public class NewProfileForm : SntlCommonInputBox
    {
        public NewProfileForm() 
            : base("Enter Profile Name", 31, null)
        {
        }

        protected override bool CheckEmpty(string new_name)
        {
            if (new_name.Length == 0)
            {
                SentinelMessage.Show(SntlMsgId.NoInputedProfileName);
                return false;
            }
            return true;
        }

        protected override bool CheckValied(string new_name)
        {
            //禁則文字チェック
            if(!FileLib.IsValiedFilename(new_name)){
                // The character rule comes before the reserved-name rule, so a name that breaks
                // both shows only the invalid-character message.
                SentinelMessage.Show(SntlMsgId.InvalidCharForProfileName, SntlMsgLevel.Error);
                return false;
            }

            //予約語チェック
            if (!FileLib.IsNotReservedName(new_name))   // { CON, PRN, AUX, NUL, COM0～COM9, LPT0～LPT9 }
            {
                SentinelMessage.Show(SntlMsgId.ReservedName, SntlMsgLevel.Error);
                return false;
            }
            return true;
        }

        protected override bool CheckCharacterCodes(string new_name)
        {
            if (!SntlLib.IsAsciiString(new_name))
            {
                SentinelMessage.Show(SntlMsgId.InvalidAscii);
                return false;
            }
            return true;
        }

        protected override bool CheckDuplication(string new_name)
        {
            // The profile list is read again on every OK, so profiles created while the dialog is
            // open are still caught.
            List<string> exist_list = SntlFile.GetProfileList();
            // The constructor passes a null initial value, so InitialValue is null here and no
            // name is exempted.
            if (IsExistFileName(new_name, exist_list, InitialValue))
            {
                SentinelMessage.Show(SntlMsgId.ExistProfileName, SntlMsgLevel.Error, new_name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares case-insensitively by calling ToUpper on both sides, for the exemption and for
        /// the list alike. For example, "MyScan" matches "MYSCAN".
        /// </summary>
        private bool IsExistFileName(string new_name, List<string> List, string except)
        {
            string tmp = new_name.ToUpper();
            if (!String.IsNullOrEmpty(except))
            {
                if (tmp == except.ToUpper())
                {
                    return false;
                }
            }

            foreach (string a in List)
            {
                if (tmp == a.ToUpper())
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Entry dialog for favorites list names. No limit is passed, so the default of 64 characters
    /// applies.
    /// </summary>
    public class NewFaveFileForm : SntlCommonInputBox
    {
        /// <summary>
        /// These favorites lists hold the names that count as taken. The first two constructors
        /// read them from the favorites database configuration, and the third takes them from the
        /// caller.
        /// </summary>
        private List<pf_FaveList> Lists;

        public NewFaveFileForm(string InitialValue)
            : base("Enter Favorites List Name", null, InitialValue)
        {
            Lists = Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List;
        }

        public NewFaveFileForm(string InitialValue, string Message)
            : base(Message, null, InitialValue)
        {
            Lists = Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List;
        }

        public NewFaveFileForm(string InitialValue, string Message, List<pf_FaveList> Lists)
            : base(Message, null, InitialValue)
        {
            this.Lists = Lists;
        }

        //お気に入りリスト名チェック
        protected override bool CheckEmpty(string new_name)
        {
            if (new_name.Length == 0)
            {
                SentinelMessage.Show(SntlMsgId.NoInputedFavoriteListName);
                return false;
            }
            return true;
        }

        protected override bool CheckValied(string new_name)
        {
            return true;
        }

        protected override bool CheckDuplication(string new_name)
        {
            List<string> NameList = new List<string>();
            // Display names are rebuilt from each list's UserName through ToGuiString on every OK.
            foreach (pf_FaveList Fave in Lists)
            {
                NameList.Add(Fave.UserName.ToGuiString());
            }
            
            if (NameList != null)
            {
                // The match is case-sensitive, and the name given as InitialValue is exempt, so
                // renaming a list can keep its old name.
                if (IsExist(new_name, NameList, InitialValue))
                {
                    SentinelMessage.Show(SntlMsgId.ExistFavoriteListName, SntlMsgLevel.Error, new_name);
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Entry dialog for location list names, checked against a caller-supplied list of existing
    /// names. No limit is passed, so it defaults to 64.
    /// </summary>
    public class InputPoiNameForm : SntlCommonInputBox
    {
        private List<string> ExistNameList;

        public InputPoiNameForm(string InitialValue, List<string> ExistNameList)
            : base("Enter Location List Name", null, InitialValue)
        {
            this.ExistNameList = ExistNameList;
        }

        //ロケーションリスト名入力チェック
        protected override bool CheckEmpty(string new_name)
        {
            //空文字
            if (new_name.Length == 0)
            {
                SentinelMessage.Show(SntlMsgId.NoInputedLoactionName);
                return false;
            }
            return true;
        }

        //ロケーションリスト名重複チェック
        protected override bool CheckDuplication(string new_name)
        {
            // A null name list skips the duplicate check entirely. Otherwise the match is
            // case-sensitive, with InitialValue exempt.
            if (ExistNameList != null)
            {
                if (IsExist(new_name, ExistNameList, InitialValue))
                {
                    SentinelMessage.Show(SntlMsgId.ExistLoactionName);
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Entry dialog for session names. It limits names to 40 characters, applies the file-name
    /// rules, and checks duplicates without regard to case.
    /// </summary>
    public class InputdclvSessionNameForm : SntlCommonInputBox
    {
        private List<string> ExistNameList;
        /// <summary>
        /// When this is false, InitialValue gets no exemption. Prefilling the box with an existing
        /// name then makes that same name a duplicate.
        /// </summary>
        private bool bExceptInitialValue;

        /// <summary>
        /// Each session's NameTag text is copied into a new list once, at construction. This
        /// constructor always exempts InitialValue.
        /// </summary>
        public InputdclvSessionNameForm(string InitialValue, List<dclv_Session_Base> ExistList)
            : base("Enter Session Name", 40, InitialValue)
        {
            List<string> ExistNameList = new List<string>();
            foreach (dclv_Session_Base Session in ExistList)
            {
                ExistNameList.Add(Session.NameTag.ToString());
            }
            this.ExistNameList = ExistNameList;
            bExceptInitialValue = true;
        }
        
        public InputdclvSessionNameForm(string InitialValue, List<string> ExistList, bool bExceptInitialValue)
            : base("Enter Session Name", 40, InitialValue)
        {
            // The caller's list is used as given, and the caller decides whether InitialValue is
            // exempt.
            ExistNameList = ExistList;
            this.bExceptInitialValue = bExceptInitialValue;
        }

        //セッション名入力チェック
        protected override bool CheckEmpty(string new_name)
        {
            //空文字
            if (new_name.Length == 0)
            {
                SentinelMessage.Show(SntlMsgId.NoInputed_SessionName);
                return false;
            }
            return true;
        }

        protected override bool CheckValied(string new_name)
        {
            //禁則文字チェック
            if (!FileLib.IsValiedFilename(new_name))
            {
                SentinelMessage.Show(SntlMsgId.InvalidChar_SessionName, SntlMsgLevel.Error);
                return false;
            }

            //予約語チェック
            if (!FileLib.IsNotReservedName(new_name))   // { CON, PRN, AUX, NUL, COM0～COM9, LPT0～LPT9 }
            {
                SentinelMessage.Show(SntlMsgId.ReservedName, SntlMsgLevel.Error);
                return false;
            }

            return true;
        }

        protected override bool CheckDuplication(string new_name)
        {
            if (ExistNameList != null)
            {
                string Exception = null;
                if (bExceptInitialValue)
                {
                    Exception = InitialValue;
                }
                if (IsExist(new_name, ExistNameList, Exception, true))
                {
                    SentinelMessage.Show(SntlMsgId.Exist_SessionName);
                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Entry dialog for collection names. It limits names to 32 characters, applies the file-name
    /// rules, and checks duplicates against the collections' NameTag texts.
    /// </summary>
    public class InputdclvCollectionNameForm : SntlCommonInputBox
    {
        private List<string> ExistNameList;

        public InputdclvCollectionNameForm(string InitialValue, List<dclv_Collection> ExistList)
            : base("Enter Collection Name", 32, InitialValue)
        {
            List<string> ExistNameList = new List<string>();
            foreach (dclv_Collection Session in ExistList)
            {
                ExistNameList.Add(Session.NameTag.ToString());
            }
            this.ExistNameList = ExistNameList;
        }

        //コレクション名入力チェック
        protected override bool CheckEmpty(string new_name)
        {
            //空文字
            if (new_name.Length == 0)
            {
                SentinelMessage.Show(SntlMsgId.NoInputed_CollectionName);
                return false;
            }
            return true;
        }

        protected override bool CheckValied(string new_name)
        {
            //禁則文字チェック
            if (!FileLib.IsValiedFilename(new_name))
            {
                SentinelMessage.Show(SntlMsgId.InvalidChar_CollectionName, SntlMsgLevel.Error);
                return false;
            }

            //予約語チェック
            if (!FileLib.IsNotReservedName(new_name))   // { CON, PRN, AUX, NUL, COM0～COM9, LPT0～LPT9 }
            {
                SentinelMessage.Show(SntlMsgId.ReservedName, SntlMsgLevel.Error);
                return false;
            }

            return true;
        }

        protected override bool CheckDuplication(string new_name)
        {
            if (ExistNameList != null)
            {
                // InitialValue is always exempt here, and the comparison ignores case.
                if (IsExist(new_name, ExistNameList, InitialValue, true))
                {
                    SentinelMessage.Show(SntlMsgId.Exist_CollectionName);
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Entry dialog that serves for both collection and session names. The caller supplies the
    /// prompt and the limit.
    /// </summary>
    public class InputActivityLogNameForm : SntlCommonInputBox
    {
        private List<string> ExistNameList;
        /// <summary>
        /// Picks collection or session wording for the messages. The rules themselves are the same
        /// either way.
        /// </summary>
        private bool bCollection;
        private bool bExceptInitialValue;

        public InputActivityLogNameForm(string InitialValue, TreeNodeCollection Nodes, string title, int MaxLength, bool bCollection)
            : base(title, MaxLength, InitialValue)
        {
            List<string> ExistNameList = new List<string>();
            // Only the direct children in Nodes are read, so names at deeper tree levels are not
            // checked.
            foreach (TreeNode Node in Nodes)
            {
                ExistNameList.Add(Node.Text);
            }
            this.ExistNameList = ExistNameList;
            this.bCollection = bCollection;
            bExceptInitialValue = true;
        }

        public InputActivityLogNameForm(string InitialValue, List<string> NameList, string title, int MaxLength, bool bCollection, bool bExceptInitialValue)
            : base(title, MaxLength, InitialValue)
        {
            ExistNameList = NameList;
            this.bCollection = bCollection;
            this.bExceptInitialValue = bExceptInitialValue;
        }
        
        //セッション名入力チェック
        protected override bool CheckEmpty(string new_name)
        {
            //空文字
            if (new_name.Length == 0)
            {
                if (bCollection)
                {
                    SentinelMessage.Show(SntlMsgId.NoInputed_CollectionName);
                }
                else
                {
                    SentinelMessage.Show(SntlMsgId.NoInputed_SessionName);
                }
                return false;
            }
            return true;
        }

        protected override bool CheckValied(string new_name)
        {
            //禁則文字チェック
            if (!FileLib.IsValiedFilename(new_name))
            {
                // The invalid-character messages here are shown without an explicit level, unlike
                // the reserved-name message below.
                if (bCollection)
                {
                    SentinelMessage.Show(SntlMsgId.InvalidChar_CollectionName);
                }
                else
                {
                    SentinelMessage.Show(SntlMsgId.InvalidChar_SessionName);
                }
                return false;
            }

            //予約語チェック
            if (!FileLib.IsNotReservedName(new_name))   // { CON, PRN, AUX, NUL, COM0～COM9, LPT0～LPT9 }
            {
                SentinelMessage.Show(SntlMsgId.ReservedName, SntlMsgLevel.Error);
                return false;
            }

            return true;
        }

        protected override bool CheckDuplication(string new_name)
        {
            if (ExistNameList != null)
            {
                string Exception = null;
                if (bExceptInitialValue)
                {
                    Exception = InitialValue;
                }
                // The exemption follows bExceptInitialValue. The first constructor always turns it
                // on, and the second lets the caller choose.
                if (IsExist(new_name, ExistNameList, Exception, true))
                {
                    if (bCollection)
                    {
                        SentinelMessage.Show(SntlMsgId.Exist_CollectionName);
                    }
                    else
                    {
                        SentinelMessage.Show(SntlMsgId.Exist_SessionName);
                    }
                    return false;
                }
            }

            return true;
        }
    }

}
