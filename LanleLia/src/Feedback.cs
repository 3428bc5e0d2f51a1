/*
 * Shows a feedback dialog that collects a name, mail address, feedback type, feedback text and a
 * contact permission, then posts them as a URL-encoded form to the address in fn.urlFeedback.
 * Typing in each text field sets its edit flag, and timerCheck only starts validating once all
 * three flags are set. Each tick then re-runs the three checks and re-enables the send button only
 * when all pass, while the checks and the Leave handlers can disable it. The send handler disables
 * input and the timer during the upload and turns them back on after any failure. A server reply
 * of 1 instead shows a balloon on the owner's tray icon and closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;


namespace LanleLia
{
    public class Feedback : Form
    {
        /// <summary>
        /// Holds timerCheck, which is created with this container, so disposing the container also
        /// disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Managed components are released only when disposing is true; the base call runs on both
        /// paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

            #region Declarations

                private System.Windows.Forms.TextBox txtFeedback;
                
                private System.Windows.Forms.Label lblQuestion;
                private System.Windows.Forms.CheckBox checkContact;
                private System.Windows.Forms.Button btnFeedback;
                private System.Windows.Forms.Button btnCancel;
                private System.Windows.Forms.Label lblType;
                private System.Windows.Forms.ComboBox comboType;
                private System.Windows.Forms.Label lblEmail;
                private System.Windows.Forms.TextBox txtMail;
                private System.Windows.Forms.Label lblName;
                private System.Windows.Forms.TextBox txtName;
                private System.Windows.Forms.Label lblPCtitle;
                private System.Windows.Forms.Label lblFeedbackText;

                private System.Windows.Forms.GroupBox grpWaiting;
                private System.Windows.Forms.Label lblStatusUpload;
                private ProgressBar prgUpload;
                private System.Windows.Forms.PictureBox picBg;
                private PictureBox errorMail;
                private PictureBox errName;
                private Label lblMailError;
                private Label lblErrName;
                private Label lblErrFeedback;
                private PictureBox errFeedback;
                
                /// <summary>
                /// Enabled at construction with no Interval set, so it ticks at the WinForms
                /// default and keeps checking for as long as the form is open and not sending.
                /// </summary>
                private Timer timerCheck;

            #endregion

            #region Load Window
                
                
            #endregion



            #region Requests for fix defaults values
                
                
                

            #endregion

        #endregion
            #region Build Form


                /// <summary>
                /// new Feedback
                /// </summary>
                public Feedback()
                {
                    // All controls and their event wiring are created here, so nothing may touch a
                    // control before this call.
                    InitializeComponent();
                }

            #endregion
        #region Form events



            
            #region Binding controls Events

            /// <summary>
            /// Each control takes its text, position and size from the form's resources by its
            /// name; the code below adds only behaviour and wiring. In each field's block,
            /// ApplyResources runs before the TextChanged handler is attached, so resource text
            /// does not set an edit flag. comboType gets four resource strings, so SelectedIndex 0
            /// to 3 later maps to type 1 to 4.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Feedback));
                this.txtFeedback = new System.Windows.Forms.TextBox();
                this.lblQuestion = new System.Windows.Forms.Label();
                this.checkContact = new System.Windows.Forms.CheckBox();
                this.btnFeedback = new System.Windows.Forms.Button();
                this.btnCancel = new System.Windows.Forms.Button();
                this.lblType = new System.Windows.Forms.Label();
                this.comboType = new System.Windows.Forms.ComboBox();
                this.lblEmail = new System.Windows.Forms.Label();
                this.txtMail = new System.Windows.Forms.TextBox();
                this.lblName = new System.Windows.Forms.Label();
                this.txtName = new System.Windows.Forms.TextBox();
                this.lblPCtitle = new System.Windows.Forms.Label();
                this.lblFeedbackText = new System.Windows.Forms.Label();
                this.grpWaiting = new System.Windows.Forms.GroupBox();
                this.lblStatusUpload = new System.Windows.Forms.Label();
                this.prgUpload = new System.Windows.Forms.ProgressBar();
                this.lblMailError = new System.Windows.Forms.Label();
                this.lblErrName = new System.Windows.Forms.Label();
                this.lblErrFeedback = new System.Windows.Forms.Label();
                this.timerCheck = new System.Windows.Forms.Timer(this.components);
                this.errName = new System.Windows.Forms.PictureBox();
                this.errorMail = new System.Windows.Forms.PictureBox();
                this.picBg = new System.Windows.Forms.PictureBox();
                this.errFeedback = new System.Windows.Forms.PictureBox();
                this.grpWaiting.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.errName)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.errorMail)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.picBg)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.errFeedback)).BeginInit();
                this.SuspendLayout();
                // 
                // txtFeedback
                // 
                resources.ApplyResources(this.txtFeedback, "txtFeedback");
                this.txtFeedback.Name = "txtFeedback";
                this.txtFeedback.TextChanged += new System.EventHandler(this.txtFeedback_TextChanged);
                this.txtFeedback.Leave += new System.EventHandler(this.txtFeedback_Leave);
                // 
                // lblQuestion
                // 
                resources.ApplyResources(this.lblQuestion, "lblQuestion");
                this.lblQuestion.Name = "lblQuestion";
                // 
                // checkContact
                // 
                resources.ApplyResources(this.checkContact, "checkContact");
                this.checkContact.Name = "checkContact";
                this.checkContact.UseVisualStyleBackColor = true;
                // 
                // btnFeedback
                // 
                resources.ApplyResources(this.btnFeedback, "btnFeedback");
                this.btnFeedback.Name = "btnFeedback";
                this.btnFeedback.UseVisualStyleBackColor = true;
                this.btnFeedback.Click += new System.EventHandler(this.btnFeedback_Click);
                // 
                // btnCancel
                // 
                resources.ApplyResources(this.btnCancel, "btnCancel");
                this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.UseVisualStyleBackColor = true;
                // 
                // lblType
                // 
                resources.ApplyResources(this.lblType, "lblType");
                this.lblType.Name = "lblType";
                // 
                // comboType
                // 
                resources.ApplyResources(this.comboType, "comboType");
                this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboType.FormattingEnabled = true;
                this.comboType.Items.AddRange(new object[] {
            resources.GetString("comboType.Items"),
            resources.GetString("comboType.Items1"),
            resources.GetString("comboType.Items2"),
            resources.GetString("comboType.Items3")});
                this.comboType.Name = "comboType";
                // 
                // lblEmail
                // 
                resources.ApplyResources(this.lblEmail, "lblEmail");
                this.lblEmail.Name = "lblEmail";
                // 
                // txtMail
                // 
                resources.ApplyResources(this.txtMail, "txtMail");
                this.txtMail.Name = "txtMail";
                this.txtMail.TextChanged += new System.EventHandler(this.txtMail_TextChanged);
                this.txtMail.Leave += new System.EventHandler(this.txtMail_Leave);
                // 
                // lblName
                // 
                resources.ApplyResources(this.lblName, "lblName");
                this.lblName.Name = "lblName";
                // 
                // txtName
                // 
                resources.ApplyResources(this.txtName, "txtName");
                this.txtName.Name = "txtName";
                this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
                this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
                // 
                // lblPCtitle
                // 
                resources.ApplyResources(this.lblPCtitle, "lblPCtitle");
                this.lblPCtitle.BackColor = System.Drawing.Color.White;
                this.lblPCtitle.Name = "lblPCtitle";
                // 
                // lblFeedbackText
                // 
                resources.ApplyResources(this.lblFeedbackText, "lblFeedbackText");
                this.lblFeedbackText.BackColor = System.Drawing.Color.White;
                this.lblFeedbackText.ForeColor = System.Drawing.Color.Gray;
                this.lblFeedbackText.Name = "lblFeedbackText";
                // 
                // grpWaiting
                // 
                resources.ApplyResources(this.grpWaiting, "grpWaiting");
                this.grpWaiting.Controls.Add(this.lblStatusUpload);
                this.grpWaiting.Controls.Add(this.prgUpload);
                this.grpWaiting.Name = "grpWaiting";
                this.grpWaiting.TabStop = false;
                // 
                // lblStatusUpload
                // 
                resources.ApplyResources(this.lblStatusUpload, "lblStatusUpload");
                this.lblStatusUpload.Name = "lblStatusUpload";
                // 
                // prgUpload
                // 
                resources.ApplyResources(this.prgUpload, "prgUpload");
                this.prgUpload.Name = "prgUpload";
                this.prgUpload.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                // 
                // lblMailError
                // 
                resources.ApplyResources(this.lblMailError, "lblMailError");
                this.lblMailError.Name = "lblMailError";
                // 
                // lblErrName
                // 
                resources.ApplyResources(this.lblErrName, "lblErrName");
                this.lblErrName.Name = "lblErrName";
                // 
                // lblErrFeedback
                // 
                resources.ApplyResources(this.lblErrFeedback, "lblErrFeedback");
                this.lblErrFeedback.Name = "lblErrFeedback";
                // 
                // timerCheck
                // 
                this.timerCheck.Enabled = true;
                this.timerCheck.Tick += new System.EventHandler(this.timerCheck_Tick);
                // 
                // errName
                // 
                resources.ApplyResources(this.errName, "errName");
                this.errName.Image = global::LanleLia.Properties.Resources.error;
                this.errName.Name = "errName";
                this.errName.TabStop = false;
                // 
                // errorMail
                // 
                resources.ApplyResources(this.errorMail, "errorMail");
                this.errorMail.Image = global::LanleLia.Properties.Resources.error;
                this.errorMail.Name = "errorMail";
                this.errorMail.TabStop = false;
                // 
                // picBg
                // 
                resources.ApplyResources(this.picBg, "picBg");
                this.picBg.BackColor = System.Drawing.Color.White;
                this.picBg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.picBg.Name = "picBg";
                this.picBg.TabStop = false;
                // 
                // errFeedback
                // 
                resources.ApplyResources(this.errFeedback, "errFeedback");
                this.errFeedback.Image = global::LanleLia.Properties.Resources.error;
                this.errFeedback.Name = "errFeedback";
                this.errFeedback.TabStop = false;
                // 
                // Feedback
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.CancelButton = this.btnCancel;
                this.Controls.Add(this.grpWaiting);
                this.Controls.Add(this.lblErrName);
                this.Controls.Add(this.lblMailError);
                this.Controls.Add(this.errName);
                this.Controls.Add(this.errorMail);
                this.Controls.Add(this.lblFeedbackText);
                this.Controls.Add(this.lblPCtitle);
                this.Controls.Add(this.txtName);
                this.Controls.Add(this.lblName);
                this.Controls.Add(this.txtMail);
                this.Controls.Add(this.lblEmail);
                this.Controls.Add(this.comboType);
                this.Controls.Add(this.lblType);
                this.Controls.Add(this.btnCancel);
                this.Controls.Add(this.btnFeedback);
                this.Controls.Add(this.checkContact);
                this.Controls.Add(this.lblQuestion);
                this.Controls.Add(this.txtFeedback);
                this.Controls.Add(this.picBg);
                this.Controls.Add(this.lblErrFeedback);
                this.Controls.Add(this.errFeedback);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "Feedback";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.Load += new System.EventHandler(this.Feedback_Load);
                this.grpWaiting.ResumeLayout(false);
                this.grpWaiting.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.errName)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.errorMail)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.picBg)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.errFeedback)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            #endregion
        #endregion

        #region Actions dans le formulaire

        

        #endregion
        #region Methods

        #endregion

        /// <summary>
        /// Runs after InitializeComponent has applied the resource values, so these settings
        /// override whatever the resources gave.
        /// </summary>
        private void Feedback_Load(object sender, EventArgs e)
        {
            // The wait panel starts hidden and is never shown while sending.
            grpWaiting.Visible = false;
            // Preselecting the first type means SelectedIndex is never -1 when sending.
            comboType.SelectedIndex = 0;
        }

        /// <summary>
        /// Sending happens synchronously on the UI thread in two guarded phases: writing the
        /// request body, then reading the reply.
        /// </summary>
        private void btnFeedback_Click(object sender, EventArgs e)
        {
            // The timer is stopped too, because a tick could otherwise re-enable the send button
            // mid-upload.
            timerCheck.Enabled = btnFeedback.Enabled = txtMail.Enabled = txtName.Enabled = txtFeedback.Enabled = checkContact.Enabled = false;

            //Pas grpWaiting.Visible = true, pour ne pas afficher si c'est trop rapide
           Functions fn = new Functions();

           // Each value is encoded on its own so that '&' or '=' typed by the user cannot split or
           // add fields.
           string name = System.Web.HttpUtility.UrlEncode(txtName.Text);
           string mail = System.Web.HttpUtility.UrlEncode(txtMail.Text);
           string feedback = System.Web.HttpUtility.UrlEncode(txtFeedback.Text);
           // The service's types start at 1, so the first list entry is sent as type=1.
           int type = comboType.SelectedIndex + 1;
           // Example body: "name=Ann+Lee&mail=a%40b.c&type=1&feedback=Hi&allowcontact=0" for the
           // first type with the box unchecked.
           string allowcontact = checkContact.Checked ? "1" : "0";

           //application/x-www-form-urlencoded
           string postData = String.Format("name={0}&mail={1}&type={2}&feedback={3}&allowcontact={4}", name, mail, type, feedback, allowcontact);

           // Create POST data and convert it to a byte array.

           System.Net.WebRequest request = System.Net.WebRequest.Create(fn.urlFeedback);
           // Method and content type must be set before the request stream is opened.
           request.Method = "POST";
           request.ContentType = "application/x-www-form-urlencoded";

           // Declared outside the try so the finally block can still see and close it.
           System.IO.Stream requestStream = null;
           // UrlEncode leaves only ASCII characters, so ASCII encoding loses nothing here.
           byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(postData);

           // Any failure while setting the length, connecting or writing ends in the error box and
           // leaves the response phase unreached.
           try
           {
              // The length must be set before GetRequestStream opens the body.
              request.ContentLength = byteArray.Length;

              // Get the request stream.
              requestStream = request.GetRequestStream();

              // Write the data to the request stream.
              requestStream.Write(byteArray, 0, byteArray.Length);
           }
           catch
           {
              System.Windows.Forms.MessageBox.Show(String.Format("{0}\n{1}", Strings.errorSendingFeedback, Strings.errorTryAgainLater), Strings.errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
              // Re-enabling the timer lets the live checks resume after a failed send.
              timerCheck.Enabled = btnFeedback.Enabled = txtMail.Enabled = txtName.Enabled = txtFeedback.Enabled = checkContact.Enabled = true;
              return;
           }
           finally
           {
              // This also runs after the catch's return, so the stream is closed on both paths.
              if (requestStream != null)
                 requestStream.Close();
           }

           // The second phase covers the reply, its parsing and the owner cast; any exception here
           // lands in the single catch below.
           try
           {
           // And read the response 
           System.Net.WebResponse response = request.GetResponse();

           if (response == null)
              return;

              // Open the stream using a StreamReader for easy access.
              using (System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream()))
              {
           // Read the content. 
           String responseFromServer = reader.ReadToEnd().Trim();

           // A non-numeric reply throws here and ends in the outer catch's error box. Only "1"
           // counts as accepted.
           int valuereturn = Convert.ToInt32(responseFromServer);

           // Only an exact trimmed reply of "1" counts as success; "0" or "2" take the else
           // branch.
           if (valuereturn == 1)
           {
              // The form must have a frmMain as its owner. Any other owner makes the cast throw,
              // and the generic error box appears.
              frmMain parent = (frmMain)this.Owner;
              // Title, text and icon are all set before ShowBalloonTip, which shows whatever
              // values are current.
              parent.notifyIcon.BalloonTipTitle = Strings.msgFeedbackSentTitle;
              parent.notifyIcon.BalloonTipText = Strings.msgFeedbackSent;
              parent.notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
              // The tray notice is asked to stay up for 8000 ms, i.e. 8 seconds.
              parent.notifyIcon.ShowBalloonTip(8000);

              // The balloon belongs to the owner's icon, so closing this form right away does not
              // remove it.
              this.Close();
           }
           else
           {
              // The server answered with a number other than 1, so the user sees the same message
              // as for a network failure, and the fields and timer are re-enabled for a retry.
              System.Windows.Forms.MessageBox.Show(String.Format("{0}\n{1}", Strings.errorSendingFeedback, Strings.errorTryAgainLater), Strings.errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
              timerCheck.Enabled = btnFeedback.Enabled = txtMail.Enabled = txtName.Enabled = txtFeedback.Enabled = checkContact.Enabled = true;
           }
              }
           }
           catch
           {
              // Reached on a failed GetResponse, a non-numeric reply or a wrong owner type; in
              // each case input and live checks resume.
              System.Windows.Forms.MessageBox.Show(String.Format("{0}\n{1}", Strings.errorSendingFeedback, Strings.errorTryAgainLater), Strings.errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
              timerCheck.Enabled = btnFeedback.Enabled = txtMail.Enabled = txtName.Enabled = txtFeedback.Enabled = checkContact.Enabled = true;
           }
           
           

        }

        /// <summary>
        /// Each flag is set on the field's first text change and never cleared. Until then that
        /// field is not validated.
        /// </summary>
        bool editMail = false;
        bool editFeedback = false;
        /// <summary>
        /// Set by the TextChanged handlers and read by the Leave handlers and the timer.
        /// </summary>
        bool editName = false;

        /// <summary>
        /// Leaving an untouched field shows no error, so tabbing through does not flag empty
        /// inputs.
        /// </summary>
        private void txtMail_Leave(object sender, EventArgs e)
        {
           // checkMail's result is ignored here; it only updates the error markers and may disable
           // sending.
           if (editMail)
              checkMail();
        }

        /// <summary>
        /// A failed check shows the error icon and label and disables sending. A passing check
        /// hides them but never enables sending; only the timer does that.
        /// </summary>
        private bool checkFeedback()
        {
           // Text made only of whitespace counts as empty.
           if (txtFeedback.Text.Trim() == String.Empty)
           {
              errFeedback.Visible = true;
              lblErrFeedback.Visible = true;
              btnFeedback.Enabled = false;
              return false;
           }
           errFeedback.Visible = false;
           lblErrFeedback.Visible = false;
           return true;
        }

        /// <summary>
        /// Same pattern as checkFeedback: a name of "   " trims to empty, shows errName and
        /// lblErrName, and disables sending.
        /// </summary>
        private bool checkName()
        {
           if (txtName.Text.Trim() == String.Empty)
           {
              errName.Visible = true;
              lblErrName.Visible = true;
              btnFeedback.Enabled = false;
              return false;
           }
           errName.Visible = false;
           lblErrName.Visible = false;
           return true;
        }

        /// <summary>
        /// IsValidEmail is called first, so it also receives empty or blank text before the trim
        /// test runs.
        /// </summary>
        private bool checkMail()
        {
           // Input made only of whitespace fails whatever IsValidEmail returns.
           if (!LanleLia.Functions.IsValidEmail(txtMail.Text) || txtMail.Text.Trim() == String.Empty)
           {
              errorMail.Visible = true;
              lblMailError.Visible = true;
              btnFeedback.Enabled = false;
              return false;
           }
           errorMail.Visible = false;
           lblMailError.Visible = false;
           return true;
        }

        /// <summary>
        /// Same rule as the mail field: no check until the name has been typed in at least once.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
           if (editName)
              checkName();
        }

        /// <summary>
        /// Uses the same rule for the feedback text.
        /// </summary>
        private void txtFeedback_Leave(object sender, EventArgs e)
        {
           if (editFeedback)
              checkFeedback();
        }

        /// <summary>
        /// Leave checks can only disable sending, so this tick is the only place that turns it back
        /// on after an error is fixed.
        /// </summary>
        private void timerCheck_Tick(object sender, EventArgs e)
        {
           // Reset on each tick, so an error from an earlier tick does not keep the button
           // disabled once the fields pass.
           bool error = false;

           // No check runs until all three fields have been edited at least once.
           if (editFeedback && editName && editMail)
           {
              // All three checks run even after one fails, so every field's error marker is
              // refreshed on each tick.
              if (editName)
              {
                 if (!checkName()) error = true;
              }
              if (editMail)
              {
                 if (!checkMail()) error = true;
              }
              if (editFeedback)
              {
                 if (!checkFeedback()) error = true;
              }
              // Sending is enabled only when every check passed on the same tick.
              if (!error)
              {
                 btnFeedback.Enabled = true;
              }
           }
        }

        /// <summary>
        /// TextChanged also fires when text is deleted, so clearing the field still leaves the flag
        /// set and the empty value is later flagged.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
           editName = true;
        }

        /// <summary>
        /// Marks the mail field as edited on its first change; the flag then holds until the form
        /// closes.
        /// </summary>
        private void txtMail_TextChanged(object sender, EventArgs e)
        {
           editMail = true;
        }

        /// <summary>
        /// Once this is set along with the other two flags, the timer starts its checks on the next
        /// tick.
        /// </summary>
        private void txtFeedback_TextChanged(object sender, EventArgs e)
        {
           editFeedback = true;
        }
    }
}
